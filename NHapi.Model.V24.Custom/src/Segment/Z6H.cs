/*
 * Defines a custom HL7 v2.4 segment of eleven fields, built on NHapi's AbstractSegment. The
 * constructor that takes a parent group and factory registers the field definitions in order, and
 * that order fixes each field's 1-based number. Every getter then fetches its field through
 * GetField with that number and casts the result to the data type registered for it. Fields 4 and
 * 7 are registered with a maximum repetition count of 0, but only field 7 has an indexed getter,
 * an array getter and a repetition count. Getters log any failure and rethrow it wrapped in a
 * plain Exception.
 */
using System;using System.Collections;using System.Text;using NHapi.Base;using NHapi.Base.Log;using NHapi.Base.Model;using NHapi.Base.Parser;using NHapi.Base.Util;using NHapi.Model.V24.Datatype;namespace NHapi.Model.V24.Segment{/// <summary>
///represents the Z6H segment (自定义检查类型库).
/// </summary>
[Serializable]
public class Z6H:AbstractSegment{
/// <summary>
    /// Initializes a new instance of the <see cref="Z6H"/> object.
///Constructs a "empty" segment.
/// </summary>
public Z6H():base ((NHapi.Base.Model.IGroup) null,(NHapi.Base.Parser.IModelClassFactory) null){} 

/// <summary>
    /// Initializes a new instance of the <see cref="Z6H"/> object.
///Constructs a segment.
/// </summary>
/// <param name="parent">The object that is the parent of this segment.</param>
/// <param name="factory">The object that was used to create this segment.</param>
public Z6H(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory):base (parent, factory){ 
// Message is read from the base class after base(parent, factory) has run. Each add call below
// passes it as the sole constructor argument of the field's data type, except for field 11.
IMessage message=Message;
// The parameterless constructor above has an empty body and never reaches this block, so a Z6H
// built that way has no fields registered at the numbers the getters ask for.
try {
// The arguments are data type, required flag, maximum repetitions, maximum length, constructor
// arguments and field name. This first call becomes field 1, read by JianChaLxID, and it is the
// only field marked required.
add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{message}, "检查类型ID");
add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{message}, "检查类型名称");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "作废标志");
// Field 4 is registered with a maximum repetition count of 0, unlike the fields around it, yet
// ShunXuHao still reads only repetition 0.
add(typeof(NHapi.Model.V24.Datatype.SI), false, 0, 6, new Object[]{message}, "顺序号");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "门诊使用标志");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "住院适用标志");
// Field 7 is also registered with a maximum repetition count of 0. GetShuRuMa(int), GetShuRuMa()
// and ShuRuMaRepetitionsUsed all pass 7 to the base class.
add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{message}, "输入码");
add(typeof(NHapi.Model.V24.Datatype.XCN), false, 1, 20, new Object[]{message}, "修改人");
add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{message}, "修改时间");
add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 20, new Object[]{message}, "适用范围");
// Field 11 is the only one whose data type gets a second constructor argument, the int 1, after
// the message.
add(typeof(NHapi.Model.V24.Datatype.IS), false, 1, 1, new Object [] { message, (int)1}, "系统标志");
} catch(HL7Exception e) {
// A failing add is logged and not rethrown. The constructor therefore returns normally, with only
// the fields added before the failure registered.
HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
}}
/// <summary>
	/// Returns 系统标志 (System Flag) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.IS XiTongBz {
	get{
				NHapi.Model.V24.Datatype.IS ret = null;
				try {
					// Field numbers count from 1 in add order, so 11 is the last add call. If
					// fields are reordered or inserted, every number passed to GetField must
					// change with them, or the cast on the next line meets a different data type.
					NHapi.Base.Model.IType t = this.GetField(11, 0);
					ret = (NHapi.Model.V24.Datatype.IS)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// The HL7Exception is logged and rethrown wrapped in a plain Exception.
					// Callers therefore see System.Exception with the original as InnerException,
					// never the HL7Exception itself.
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Any other failure, including an InvalidCastException from the cast above,
					// takes the same log-and-wrap path.
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 适用范围 (Scope of Use) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.CE ShiYongFw {
	get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					// This reads repetition 0 of field 10, the CE registered with a maximum of one
					// repetition and length 20.
					NHapi.Base.Model.IType t = this.GetField(10, 0);
					ret = (NHapi.Model.V24.Datatype.CE)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 修改时间 (Modify Time) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.TS XiuGaiSj {
	get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(9, 0);
					ret = (NHapi.Model.V24.Datatype.TS)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 修改人 (Modify Person) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
	get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try {
					// Field 8 holds an XCN. If the type passed to add for field 8 ever differs
					// from this cast, the mismatch surfaces as a wrapped exception.
					NHapi.Base.Model.IType t = this.GetField(8, 0);
					ret = (NHapi.Model.V24.Datatype.XCN)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns a specific repetition of
	/// 输入码 (Input Code) - creates it if necessary
	/// </summary>
	/// <param name="rep">the repetition index (0-indexed)</param>
	public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
				try {
					// rep is passed straight through with no range check. Unlike the other
					// getters, this one has a single catch for Exception, so an HL7Exception from
					// the base is logged and wrapped the same way as any other failure.
					NHapi.Base.Model.IType t = this.GetField(7, rep);
					ret = (NHapi.Model.V24.Datatype.CE)t;
				} catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
    }
	/// <summary>
	/// Returns 输入码 (Input Code) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
	   	NHapi.Model.V24.Datatype.CE[] ret = null;
         try {
                // GetField(7) without an index returns the repetitions currently held. The new CE
                // array has the same length, so a field with no repetitions yields a zero-length
                // array.
                NHapi.Base.Model.IType[] t = this.GetField(7);
                ret = new NHapi.Model.V24.Datatype.CE[t.Length];
                for (int i = 0; i < ret.Length; i++)
                {
                    // The cast converts the reference only. Each element is therefore the
                    // segment's own object, and changes made through it change the segment.
                    ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
                }
            } catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", (Exception)e);
			}catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", e);
			}
			return ret;
   }
	/// <summary>
	/// Returns current number of repetitions of 输入码 (Input Code) 
	/// </summary> 
	 public int ShuRuMaRepetitionsUsed { 
		get { 
			// The -1 start is never returned, because any failure below is rethrown. A returned
			// value always comes from GetTotalFieldRepetitionsUsed(7).
			int reps = -1;
			try { 
				reps = this.GetTotalFieldRepetitionsUsed(7);
			} catch (HL7Exception e) {  
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
			}catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
			}			
			return reps;
	   }
	}
/// <summary>
	/// Returns 住院适用标志 (InPatient Use Flag) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					// Fields 6 and 5 are both NM with length 1 and share the same getter shape;
					// only the field number passed here differs.
					NHapi.Base.Model.IType t = this.GetField(6, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 门诊使用标志 (OutPatient Use Flag) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM MenZhenSyBz {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(5, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 顺序号 (Sequence Number) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.SI ShunXuHao {
	get{
				NHapi.Model.V24.Datatype.SI ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(4, 0);
					ret = (NHapi.Model.V24.Datatype.SI)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 作废标志 (Void Flag) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ZuoFeiBz {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(3, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 检查类型名称 (Check Type Name) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST JianChaLxMc {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Field 2 is the ST with maximum length 100, while field 1 below has length
					// 10.
					NHapi.Base.Model.IType t = this.GetField(2, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 检查类型ID (Check Type Id) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST JianChaLxID {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// JianChaLxID reads field 1, the only field marked required when the segment
					// was built.
					NHapi.Base.Model.IType t = this.GetField(1, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
}
}
