/*
 * Declares another custom HL7 v2.4 segment, Z2L, with ten fields registered in its constructor on
 * top of AbstractSegment. Field numbers follow the order of the add calls. Fields 5 and 8 are
 * registered with a repetition limit of 0, unlike the others, which are limited to one. Field 8
 * alone has accessors that reach beyond the first repetition: one by index, one returning all
 * repetitions as an array, and one returning the count. Every accessor logs a failure and rethrows
 * it wrapped in a plain System.Exception.
 */
using System;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace NHapi.Model.V24.Segment
{
	/// <summary>
	/// Serializable, so an instance can be serialized along with the message that contains it.
	/// </summary>
	[Serializable]
	public class Z2L : AbstractSegment {
		/// <summary>
		/// Passes a null parent and a null factory to the full constructor.
		/// </summary>
		public Z2L() : 
				this(null,null) {
		}
		/// <summary>
		/// Each add call appends one field. Its arguments are the datatype, the required flag, the
		/// maximum repetitions, the maximum length, the datatype constructor arguments and the
		/// description.
		/// </summary>
		public Z2L(IGroup parent, IModelClassFactory factory) : 
				base(parent,factory) {
			NHapi.Base.Model.IMessage message = this.Message;
			try { 
				// Field 1: ST, required, one repetition, length 10. Field 6 is the only other
				// required field.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "位置ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "位置名称");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "英文名称");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "诊室名称");
				// Field 5 is registered with maxReps 0, which NHapi treats as no repetition limit.
				// The KeShi property still reads only repetition 0.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "科室");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "位置类别");
				// Field 7 is NM with a maximum length of 1.
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "作废标志");
				// Field 8 is CE with maxReps 0, so it may repeat any number of times. GetShuRuMa
				// and ShuRuMaRepetitionsUsed below serve it.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), false, 1, 20, new Object[]{ message}, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "修改时间");
			} catch (NHapi.Base.HL7Exception e) {
				// An HL7Exception from any add is logged and swallowed. Fields after the failing
				// one are not registered, and their accessors would then fail.
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		/// <summary>
		/// Returns repetition 0 of field 1 as ST. Any exception, including a failed cast, is logged
		/// and rethrown wrapped in System.Exception.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST WeiZhiID { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 2 as ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST WeiZhiMc { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 3 as ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST YingWenMing { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 4 as ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST ZhenShiMc { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(4, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns only repetition 0 of field 5 as CE, even though the field allows more
		/// repetitions.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE KeShi { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(5, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 6 as ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST WeiZhiLb { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(6, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 7 as NM.
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZuoFeiBiaoZi { 
			get {
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(7, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns the repetition of field 8 at the zero-based index rep. For example, rep 2 asks
		/// for the third occurrence. The single catch of Exception also covers HL7Exception, so any
		/// error GetField raises for the index surfaces as a wrapped System.Exception.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, rep);
			} catch(Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
		///<summary>
		///Returns all repetitions of 输入码
		///</summary>
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
			// Stays null only if an exception occurs, and in that case the method throws, so a
			// normal return always gives an array.
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				// GetField with no repetition index returns every current repetition of field 8.
				// When there are none, the result is an empty array.
				IType[] t = this.GetField(8);
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
			    for (int i = 0; i < ret.Length; i++) {
					// Each element is cast individually; one element of another type aborts the
					// whole call through the catch below.
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
			    }
			} catch (NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			} catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
		/// <summary>
		///出现次数 for 输入码
		/// </summary>
		public int ShuRuMaRepetitionsUsed { 
			get { 
				try {
					// Counts the repetitions of field 8 currently present, for example 3 after
					// three occurrences have been parsed or created. This is the upper bound for
					// indexes passed to GetShuRuMa(int).
					return GetTotalFieldRepetitionsUsed(8);
				} catch (NHapi.Base.HL7Exception e) {
				       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
				} catch(System.Exception e) {
				       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				       throw new System.Exception("An unexpected error ocurred",e);
				}
			}
		}
		/// <summary>
		/// Returns repetition 0 of field 9 as XCN.
		/// </summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get {
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(9, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 10 as TS.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiShiJian { 
			get {
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(10, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
	}
}
