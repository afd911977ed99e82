/*
 * Defines a custom segment on the NHapi version 2.4 model. The constructor registers 22 fields
 * with the base segment, and typed accessors read them back by position. Each add call appends the
 * next field, so the first call defines field 1 and the last defines field 22. Every accessor
 * reads by that number and casts to the same datatype class passed to add. Field 15 is the only
 * repeating field, so it gets an indexed getter, an array getter and a repetition count; all other
 * fields are read at repetition 0. Accessor failures are logged and rethrown wrapped in
 * System.Exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
namespace NHapi.Model.V24.Segment {
    /// <summary>
    /// The class declares no instance fields of its own. All field storage lives in the base
    /// segment and is filled by the add calls in the constructor, so serialization covers only what
    /// the base class holds.
    /// </summary>
    [Serializable]
	public class Z2B : AbstractSegment {
		/** 
		* Creates a Z2B (HIS dept code) segment object that belongs to the given message
		* and to the default HL7 model version (2.4). 
		*/
		public Z2B() : this(null,null){
		}

		/// <summary>
		/// The parent group and model class factory go to the base constructor before any field is
		/// defined. The parameterless constructor passes null for both.
		/// </summary>
		public Z2B(IGroup parent, NHapi.Base.Parser.IModelClassFactory factory) : base(parent, factory){
		   // Read once and passed as the only constructor argument for every field's datatype
		   // object, so each field value is tied to the message that owns this segment.
		   IMessage m = Message;
		   // An HL7Exception from any add call is logged and not rethrown. The object is then
		   // still created, but only with the fields registered before the failing call.
		   try {
                        // Field 1, defined as required, with one repetition and length 10. The
                        // arguments are, in order: datatype class, required flag, maximum
                        // repetitions, maximum length, datatype constructor arguments and
                        // description text.
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),true, 1, 10, new System.Object[]{m}, "院区ID");
                        // Field 2 is optional and uses CE. The YuanQu accessor casts to the same
                        // type, so changing the class here means changing that cast as well.
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 1, 50, new System.Object[]{m}, "院区");
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new System.Object[]{m}, "科室名称");
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new System.Object[]{m}, "科室别名");
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new System.Object[]{m}, "位置说明");
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 50, new System.Object[]{m}, "英文名");
                        // Field 7 is the only XTN field. LianXiDh casts to XTN, so the two must
                        // stay in step or every read of that property fails.
                        this.add(typeof(NHapi.Model.V24.Datatype.XTN),false, 1, 250, new System.Object[]{m}, "联系电话");
                        // Fields 8, 9 and 10 are optional CE fields with length 250 each.
                        // HeSuanKs, ChengBenKs and RenShiKs read them in that order.
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 1, 250, new System.Object[]{m}, "核算科室");
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 1, 250, new System.Object[]{m}, "成本科室");
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 1, 250, new System.Object[]{m}, "人事科室");
                        // Fields 11, 12 and 13 are NM with a declared maximum length of 1.
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new System.Object[]{m}, "门诊使用标志");
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new System.Object[]{m}, "住院使用标志");
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new System.Object[]{m}, "急诊标志");
                        // Field 14 is NM like its neighbours but is the only one of them flagged
                        // as required.
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),true, 1, 1, new System.Object[]{m}, "作废标志");
                        // Field 15 passes 0 as maximum repetitions, which the library treats as no
                        // limit. It is therefore read through GetShuRuMa and
                        // ShuRuMaRepetitionsUsed rather than a single property.
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 0, 100, new System.Object[]{m}, "输入码");
                        // Fields 16, 17 and 18 are required. Together with fields 1 and 14 they
                        // are the five required fields of this segment.
                        this.add(typeof(NHapi.Model.V24.Datatype.XCN),true, 1, 20, new System.Object[]{m}, "修改人");
                        this.add(typeof(NHapi.Model.V24.Datatype.TS),true, 1, 26, new System.Object[]{m}, "修改时间");
                        this.add(typeof(NHapi.Model.V24.Datatype.CE),true, 1, 250, new System.Object[]{m}, "上级科室");
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new System.Object[]{m}, "科室类别");
                        // Field 20 is ST with a maximum length of only 2, unlike the other ST
                        // fields, which allow 10 to 100.
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 2, new System.Object[]{m}, "科室性质");
                        this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 50, new System.Object[]{m}, "科室属性");
                        // Field 22, the last one. Inserting or removing any earlier add call
                        // shifts every later field number, and the accessors below, which use
                        // fixed numbers, would then read the wrong field or fail their cast.
                        this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new System.Object[]{m}, "末级标志");
		   } catch(HL7Exception e) {
			   // Logged under this segment's runtime type. Construction carries on normally after
			   // this point.
			   HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		   }
		}

        /// <summary>
        /// Reads field 1 at repetition 0 and casts it to ST. Both catch blocks log the same message
        /// and throw a new System.Exception, so callers never see HL7Exception or
        /// InvalidCastException directly.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST KeShiId { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Repetition index 0 is the first occurrence. It is used by every
					// single-valued accessor because these fields allow at most one.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// The original exception stays reachable through InnerException of the thrown
					// System.Exception.
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 2, read the same way as KeShiId but cast to CE.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE YuanQu { 
            get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 3, ST with length 100.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST KeShiMc { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 4, ST with length 100.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST KeShiBm { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(4, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 5, ST with length 100.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST WeiZhiSm { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(5, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 6, ST with length 50.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST YingWenMing { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(6, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 7, cast to XTN to match its registration.
        /// </summary>
        public NHapi.Model.V24.Datatype.XTN LianXiDh { 
            get{
				NHapi.Model.V24.Datatype.XTN ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.XTN)this.GetField(7, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 8, cast to CE.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE HeSuanKs { 
            get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 9, cast to CE.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE ChengBenKs { 
            get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(9, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 10, cast to CE.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE RenShiKs { 
            get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(10, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 11, an NM field declared with length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM MenZhenSyBz { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(11, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 12, an NM field declared with length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(12, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 13, an NM field declared with length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM JiZhenSyBz { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(13, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 14, the required NM field. This accessor reads it like any optional one and does
        /// not check whether a value is present.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZuoFeiBZ { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(14, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Returns the repetition of field 15 at the zero-based index rep. A single catch of
        /// Exception covers HL7Exception too, with the same logging and wrapping as the other
        /// accessors.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep)
        { 
            NHapi.Model.V24.Datatype.CE ret = null;
            try {
                // Any exception GetField raises for the requested rep, including one for an
                // unusable index, reaches the caller only as the wrapped System.Exception.
                ret = (NHapi.Model.V24.Datatype.CE)this.GetField(15, rep);
            }catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
            }
            return ret;
        }
        /// <summary>
        /// Returns every current repetition of field 15 as a new CE array, one element per entry
        /// returned by GetField(15), in the same order.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE[] GetShuRuMa()
        { 
            NHapi.Model.V24.Datatype.CE[] ret = null;
            try {
                // Unlike GetField(15, rep), this overload takes no repetition index and yields all
                // occurrences of the field.
                NHapi.Base.Model.IType[] f = this.GetField(15);
                // The array is sized from f, so when the field has no repetitions the result is an
                // empty array.
                ret = new NHapi.Model.V24.Datatype.CE[f.Length];
                for (int i = 0; i < ret.Length; i++){
                        // Each element is cast on its own. An element that is not CE raises
                        // InvalidCastException, which the second catch block logs and wraps.
                        ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
                }
            }catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
            }catch(Exception e){
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
            }
            return ret;
        }
	    /// <summary>
	    /// The number of repetitions of field 15 in use, as counted by the base class. Valid
	    /// indexes for GetShuRuMa(int) run from 0 to one less than this count.
	    /// </summary>
	    public int ShuRuMaRepetitionsUsed { 
			get{
                try {
                    // The return sits inside the try, so any failure in the base count is logged
                    // and wrapped like the other accessors.
                    return this.GetTotalFieldRepetitionsUsed(15);
                }catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
                }catch (Exception e) {
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}
        }

        /// <summary>
        /// Field 16, required, cast to XCN with length 20.
        /// </summary>
        public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
            get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(16, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 17, required, cast to TS with length 26.
        /// </summary>
        public NHapi.Model.V24.Datatype.TS XiuGaiSJ { 
            get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.TS)this.GetField(17, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 18, required, cast to CE.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE ShangJiKs { 
            get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(18, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 19, an NM field declared with length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM KeShiLB { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(19, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 20, the ST field limited to length 2.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST KeShiXz { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(20, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 21, ST with length 50.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST KeShiSx { 
            get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(21, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
        /// <summary>
        /// Field 22, the last registered field. Its number must stay equal to the count of add
        /// calls in the constructor.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM MoJiBz { 
            get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(22, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
            }
        }
    }
}
