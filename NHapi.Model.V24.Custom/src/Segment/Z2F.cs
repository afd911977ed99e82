/*
 * Defines a five-field HL7 v2.4 segment on top of NHapi's AbstractSegment. The constructor
 * registers each field's datatype, required flag, repetition limit and maximum length in order,
 * and each read-only property fetches its field by that position. Field numbers come only from the
 * order of the add calls, so reordering them would move every property onto a different field.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{
///<summary>
/// Represents the Z2F message segment (Z2F). This segment has the following fields:<ol>
///<li> Z2F-1: Y (医疗组) </li>
///<li> Z2F-2: Z (职工) </li>
///<li> Z2F-3: ZUNEIJS (组内角色) </li>
///<li> Z2F-4: XIUGAIREN (修改人) </li>
///<li> Z2F-5: XIUGAISJ (修改时间) </li>
///</ol>
///</summary>
[Serializable]
public class Z2F : AbstractSegment {
	/** 
	* Creates a new Z2F segment
	*/ 
	public Z2F() : this(null, null){
	}

	/// <summary>
	/// Each add call takes the next field number, starting at 1, and passes the owning message so
	/// the field's datatype can be built against it. The third argument is the repetition limit (1
	/// for every field here) and the fourth is the maximum length.
	/// </summary>
	public Z2F(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		IMessage message = this.Message;
		try {
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "医疗组");
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "职工");
			this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "组内角色");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
		} catch(HL7Exception e){
			// A failed add is only logged, so construction still completes, but the failing field
			// and every field after it stay undefined and their properties would then throw.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		}
	}

	public CE YiLiaoZu{ 
		get{
			CE ret = null;
			try {
				// Repetition index 0 is the first occurrence, and with a limit of 1 it is the only
				// one reachable. The cast has to match the type registered for field 1 in the
				// constructor.
				ret = (CE)this.GetField(1, 0);
				return ret;
			}
			catch(HL7Exception e){
				// Both catch blocks act the same: any failure, including an InvalidCastException
				// from a type mismatch, is logged and rethrown as a plain System.Exception that
				// wraps the original.
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public CE ZhiGong{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(2, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public ST ZuNeiJs{ 
		get{
			ST ret = null;
			try {
				ret = (ST)this.GetField(3, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public XCN XiuGaiRen{ 
		get{
			XCN ret = null;
			try {
				ret = (XCN)this.GetField(4, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public TS XiuGaiSj{ 
		get{
			TS ret = null;
			try {
				// Field 5 is the last one registered, so this property only works if all five add
				// calls succeeded.
				ret = (TS)this.GetField(5, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

}
}
