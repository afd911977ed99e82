/*
 * Declares a custom HL7 v2.4 segment of eleven fields for a 毒理分类 record, with the same field
 * types, lengths and repetition limits as Z3J's first eleven fields. The constructor appends the
 * fields in order, and the getters reach them by the resulting 1-based numbers through GetField.
 * Failures in the getters are logged and rethrown as System.Exception with the cause kept as inner
 * exception. Only 输入码 (field 7) has array and count accessors.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Segment;

namespace NHapi.Model.V24.Segment{

///<summary>
///Representation of the HL7 Segment Z3K. This segment has the following fields:<ol>
///<li>Z3K-1: DULIFL.DULIFLID (毒理分类ID) </li>
///<li>Z3K-2: DULIFL.DULIFLMC (毒理分类名称) </li>
///<li>Z3K-3: DULIFL.ZUOFEIBZ (作废标志) </li>
///<li>Z3K-4: DULIFL.SHUNXUHAO (顺序号) </li>
///<li>Z3K-5: DULIFL.MENZHENSY (门诊使用标志) </li>
///<li>Z3K-6: DULIFL.ZHUYUANSY (住院适用标志) </li>
///<li>Z3K-7: DULIFL.SHURUMA (输入码) </li>
///<li>Z3K-8: DULIFL.XIUGAIREN (修改人) </li>
///<li>Z3K-9: DULIFL.XIUGAISJ (修改时间) </li>
///<li>Z3K-10: DULIFL.SHIYONGFW (适用范围) </li>
///<li>Z3K-11: DULIFL.XITONGBZ (系统标志) </li>
///</ol>
///</summary>
public class Z3K : AbstractSegment {
	/// <summary>
	/// A fresh logger is fetched from the factory on each access, keyed by the runtime type.
	/// </summary>
	private IHapiLog log {
		get { return HapiLogFactory.GetHapiLog(this.GetType()); }
	}
	/// <summary>
	/// With a null parent and factory, no message is attached; the fields are still declared.
	/// </summary>
	public Z3K() : this(null, null) {
	}

	public Z3K(IGroup parent, IModelClassFactory factory)
		: base(parent, factory) {
			IMessage message = Message;
		try {
			// Field numbers come from call order: this first call is field 1 and the last is field
			// 11. A getter's index is only correct while this sequence is unchanged. Maximum
			// repetitions of 0, as for 顺序号 and 输入码, means the field may repeat without limit.
			this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "毒理分类ID");
			this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "毒理分类名称");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
			this.add(typeof(SI), false, 0, 6, new Object[]{ message}, "顺序号");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院适用标志");
			this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
			this.add(typeof(CE), false, 1, 20, new Object[]{ message}, "适用范围");
			// The trailing 1 goes to the IS constructor after the message, as its table number. No
			// field follows this one, so XiTongBz at index 11 is the highest number in this
			// segment.
			this.add(typeof(IS), false, 1, 1, new Object[]{ message, 1 }, "系统标志");
		} catch(HL7Exception e) {
			// Logged without rethrowing: construction still succeeds, but fields after the failing
			// add are never declared, and their getters throw when used.
			log.Error("Can't instantiate " + this.GetType().Name, e);
		}
	}
	
	public IS XiTongBz {
		get{
			IS ret = null;
			try {
				// Both catches log and wrap the error. The second also catches the
				// InvalidCastException from the cast if the field at 11 is not an IS.
				ret = (IS)this.GetField(11, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public CE ShiYongFw {
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(10, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public TS XiuGaiSj {
		get{
			TS ret = null;
			try {
				ret = (TS)this.GetField(9, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public XCN XiuGaiRen {
		get{
			XCN ret = null;
			try {
				ret = (XCN)this.GetField(8, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	/// <summary>
	/// Returns a specific repetition of
	/// DULIFL.SHURUMA (输入码) - creates it if necessary 
	/// </summary>
	/// <param name="rep"> The repetition index (0-indexed)</param>
	public CE GetShuRuMa(int rep) { 
		CE ret = null;
		try {
			// May create the requested repetition, as its summary states. Any exception,
			// HL7Exception included, is logged and wrapped by the one catch.
			ret = (CE)this.GetField(7, rep);
		}catch(Exception e){
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}

	
	/// <summary>
	/// Returns
	/// all repetitions of DULIFL.SHURUMA (输入码) .
	/// </summary>
	public CE[] GetShuRuMa() {
		CE[] ret = null;
		try {
			// Returns only existing repetitions and creates none, so an empty array comes back
			// when 输入码 has no values.
			IType[] t = this.GetField(7);
			ret = new CE[t.Length];
			for(int i = 0; i < ret.Length; i++) {
				// Cast per element because the base hands back IType[]; a repetition of another
				// type fails here and is wrapped.
				ret[i] = (CE)t[i];
			}
		} catch(HL7Exception e) {
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		} catch (System.Exception e) {
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}
	
	/// <summary>
	/// Returns
	/// a count of the current number of repetitions of DULIFL.SHURUMA (输入码) 
	/// </summary>
	public int ShuRuMaRepetitionsUsed {
		get{
			// Never returned as -1, since every failure path rethrows.
			int reps = -1;
			try {
				reps = this.GetTotalFieldRepetitionsUsed(7);
			} catch (HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
				return reps;
		}
	}
	
	public NM ZhuYuanSy {
		get{
			NM ret = null;
			try {
				// Fields 6 and 5 share the NM type and length 1, so only the index separates these
				// two getters. A swapped index would not be caught by the cast.
				ret = (NM)this.GetField(6, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public NM MenZhenSy {
		get{
			NM ret = null;
			try {
				ret = (NM)this.GetField(5, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public SI ShunXuHao {
		get{
			SI ret = null;
			try {
				// Only repetition 0 of 顺序号 is exposed, although the field was declared with no
				// repetition limit.
				ret = (SI)this.GetField(4, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public NM ZuoFeiBz {
		get{
			NM ret = null;
			try {
				ret = (NM)this.GetField(3, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public ST DuLiFlMc {
		get{
			ST ret = null;
			try {
				ret = (ST)this.GetField(2, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public ST DuLiFlId {
		get{
			ST ret = null;
			try {
				// Field 1 was declared required, but nothing here checks for a value; the field
				// object is returned either way.
				ret = (ST)this.GetField(1, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
}
}
