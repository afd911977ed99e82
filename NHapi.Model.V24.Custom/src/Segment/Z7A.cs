/*
 * Defines a custom HL7 v2.4 Z segment of 28 fields on top of NHapi's AbstractSegment. The
 * constructor registers each field's datatype, required flag, repetition limit, length and label
 * in order, and that order fixes the 1-based field numbers the accessors later pass to GetField.
 * Each accessor reads one field by number and repetition, casts it to the registered datatype, and
 * on any failure logs the error and rethrows it wrapped in a plain System.Exception. Field 19 is
 * the only repeating field and has indexed, all-repetitions and count accessors; every other
 * accessor reads repetition 0.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment
{

	/// <summary>
	///Represents an HL7 Z7A message segment.
	///This segment has the following fields:<ol>
	///<li>Z7A-1: 医嘱项目ID (ST) <b>required </b>
	///<li>Z7A-2: 医嘱项目名称 (ST) <b>optional </b>
	///<li>Z7A-3: 医嘱描述 (ST) <b>optional </b>
	///<li>Z7A-4: 医嘱类型 (CE) <b>optional </b>
	///<li>Z7A-5: 父类Id (ST) <b>optional </b>
	///<li>Z7A-6: 末级标志 (NM) <b>optional </b>
	///<li>Z7A-7: 适用病区 (CE) <b>optional </b>
	///<li>Z7A-8: 频次 (CE) <b>optional </b>
	///<li>Z7A-9: 打印标志 (NM) <b>optional </b>
	///<li>Z7A-10: 计价单位 (ST) <b>optional </b>
	///<li>Z7A-11: 排斥类型 (NM) <b>optional </b>
	///<li>Z7A-12: 延后天数 (NM) <b>optional </b>
	///<li>Z7A-13: 执行科室计费标志 (NM) <b>optional </b>
	///<li>Z7A-14: 执行科室 (CE) <b>optional </b>
	///<li>Z7A-15: 计费方式 (NM) <b>optional </b>
	///<li>Z7A-16: 间隔时间 (NM) <b>optional </b>
	///<li>Z7A-17: 备注 (ST) <b>optional </b>
	///<li>Z7A-18: 作废标志 (NM) <b>optional </b>
	///<li>Z7A-19: 输入码 (CE) <b>optional repeating</b>
	///<li>Z7A-20: 门诊使用标志 (NM) <b>optional </b>
	///<li>Z7A-21: 住院使用标志 (NM) <b>optional </b>
	///<li>Z7A-22: 顺序号 (NM) <b>optional </b>
	///<li>Z7A-23: 修改人 (XCN) <b> </b>
	///<li>Z7A-24: 修改时间 (TS) <b> </b>
	///<li>Z7A-25: UE医嘱医嘱 (CE) <b>optional </b>
	///<li>Z7A-26: UE检视分类 (CE) <b>optional </b>
	///<li>Z7A-27: 医师指示 (ST) <b>optional </b>
	///<li>Z7A-28: 院区使用 (ST) <b> </b>
	///</ol>
	///</summary>
    [Serializable]
	public class Z7A : AbstractSegment {
		/** 
		* Creates a 医嘱项目 (Z7A) segment object that belongs to the given 
		* message.
		*/
		public Z7A() : this(null,null){
		}
		/// <summary>
		/// Registers all fields against the given parent group and model class factory; the
		/// parameterless constructor forwards null for both.
		/// </summary>
		public Z7A(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // The owning message is fetched once and passed as the sole constructor argument of
		   // every field datatype, so all fields are created bound to the same message.
		   IMessage message = Message;
		   try {
					// Each add call appends the next field, so this first call becomes field 1;
					// the arguments are datatype, required flag, maximum repetitions, maximum
					// length, constructor arguments and label. Inserting, removing or reordering a
					// call shifts every later field number and breaks the GetField numbers used by
					// the accessors below.
					this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "医嘱项目ID");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "医嘱项目名称");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "医嘱描述");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "医嘱类型");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ message}, "父类ID");
					// The NM fields declared with length 1 (6, 9, 11, 13, 15, 18, 20, 21) admit a
					// single character, such as 0 or 1 but not 10, while NM fields 12, 16 and 22
					// allow up to 10.
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "末级标志");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "适用病区");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "频次");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "打印标志");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ message}, "计价单位");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "排斥类型");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "延后天数");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "执行科室计费标志");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "执行科室");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "计费方式");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "间隔时间");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 500, new Object[]{ message}, "备注");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "作废标志");
					// A maximum repetition count of 0 is what marks field 19 as repeating without
					// a fixed limit; every other field is registered with a limit of 1.
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "住院使用标志");
					this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "顺序号");
					// Fields 23 and 24 are registered as required along with field 1, so these
					// three are the only fields passed true for the required flag.
					this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message}, "修改人");
					this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message}, "修改时间");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "UE医嘱医嘱");
					this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "UE检视分类");
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 200, new Object[]{ message}, "医师指示");
					// Field 28 is the last one added, so 28 is the highest number any accessor can
					// pass to GetField.
					this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ message}, "院区使用");
		   } catch(HL7Exception e) {
					// A failed registration is only logged: the constructor still returns, and
					// fields after the failing call are never added, so accessors reading those
					// numbers will throw when called.
					HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		   }
		}




	    /// <summary>
	    /// Reads repetition 0 of field 25 as CE. Where a property sits in the class has no effect
	    /// on numbering; only the number passed to GetField decides which field is read.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE YiZhuLb {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					// GetField takes a 1-based field number and a 0-based repetition index; asking
					// for repetition 0 of an empty field creates that repetition, so the getter
					// returns an empty object rather than null.
					ret = (NHapi.Model.V24.Datatype.CE)GetField(25, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    // Any failure, including an HL7Exception from GetField or an
                    // InvalidCastException from the cast, is logged and rethrown wrapped, so
                    // callers see System.Exception with the original as InnerException.
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads repetition 0 of field 26 as CE; the cast must match the type registered for field
	    /// 26 or the getter throws the wrapped exception.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE JianShiFl {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)GetField(26, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 27 as ST, which was registered with a maximum length of 200.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST YiShiZs {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(27, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 1, the first required field, registered as ST with a maximum length of 10.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST YiZhuXmId {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Number 1 here matches the first add call in the constructor; field numbers
					// are 1-based, unlike the 0-based repetition index.
					ret = (NHapi.Model.V24.Datatype.ST)GetField(1, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 2 as ST, maximum length 100.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST YiZhuXmMc {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(2, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 3 as ST, maximum length 100.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST YiZhuMs {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(3, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 4 as the coded CE type; the returned object is the field itself, so setting
	    /// its components changes the segment.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE YiZhuLx {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)GetField(4, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 5 as ST, maximum length 10.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST FuLeiId {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(5, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 6 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM MoJiBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(6, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 7 as CE, repetition 0.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE ShiYongBq {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)GetField(7, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 8 as CE, repetition 0.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE PinCi {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)GetField(8, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 9 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM DaYinBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(9, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 10 as ST, not NM, so its value is held as text.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST JiJiaDw {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(10, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 11 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM PaiChiLx {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(11, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 12 as NM; its declared length of 10 allows multi-digit values such as 365.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM YanHouTs {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(12, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 13 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM ZhiXingKsJfBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(13, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 14 as CE, repetition 0.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.CE ZhiXingKs {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)GetField(14, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 15 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM JiFeiFs {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(15, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 16 as NM with a declared length of 10.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM JianGeSj {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(16, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 17 as ST; at 500 it has the largest declared length of any field in the
	    /// segment.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST BeiZhu {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(17, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 18 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM ZuoFeiBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(18, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
		/// <summary>
		/// Returns one repetition of field 19 by 0-based index. rep may equal the current
		/// repetition count to append a new empty repetition, for example rep 2 when
		/// ShuRuMaRepetitionsUsed is 2, while a larger index makes GetField throw and surfaces here
		/// as the wrapped System.Exception.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep){ 
			NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(19, rep);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		}

		/** 
				* Returns
				* all repetitions of 输入码 (Z7A-19).
				*/
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
				// Remains null only when an exception occurs, and in that case the method throws
				// instead of returning it.
				NHapi.Model.V24.Datatype.CE[] ret = null;
				try {
					// Passing only the field number returns the repetitions that currently exist
					// without creating any, so an empty field yields a zero-length array rather
					// than null.
					IType[] f = this.GetField(19);
					ret = new NHapi.Model.V24.Datatype.CE[f.Length];
					// Each element is cast separately because GetField returns IType; with three
					// stored repetitions the result holds three CE values in stored order.
					for ( int i = 0; i < ret.Length; i++ ) {
						 ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
					}
				}catch(HL7Exception e) {
					// HL7Exception and any other exception are handled the same way: logged, then
					// rethrown wrapped in System.Exception.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		}

		/** 
			* Returns a count of the current number of repetitions of 输入码 (Z7A-19).
			* This method can be safely called at any time.
			*/
		public int ShuRuMaRepetitionsUsed{

			// Counts the existing repetitions of field 19 without creating one, returning 0 for an
			// empty field; compare an index against this before calling GetShuRuMa(int) to read
			// only stored values.
			get{
					try {
						return this.GetTotalFieldRepetitionsUsed(19);
					}catch(HL7Exception e) {
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new System.Exception("An unexpected error ocurred",e);
					} catch(Exception e) {
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new System.Exception("An unexpected error ocurred",e);
                
					}
			}
		}
	    /// <summary>
	    /// Reads field 20 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM MenZhenSyBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(20, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 21 as NM with a declared length of 1.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(21, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 22 as NM with a declared length of 10.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.NM ShunXuHao {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)GetField(22, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 23 as the composite XCN type; it is required and registered with length 20.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
			get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.XCN)GetField(23, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 24 as TS with length 26; it is the last of the three required fields.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.TS XiuGaiSj {
			get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.TS)GetField(24, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}
	    /// <summary>
	    /// Reads field 28 as ST. Numbers jump here from 24 to 28 because fields 25 to 27 are read
	    /// by the properties declared first in the class.
	    /// </summary>
	    public NHapi.Model.V24.Datatype.ST YuanQuSY {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)GetField(28, 0);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
		   }
		}




	}

}
