using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment{
///<summary>
///Represents an HL7 Z7E message segment.
/// This segment has the following fields:<ol> 
///<li>Z7E-1: 排斥医嘱 (CE) <b> </b> </li>
///<li>Z7E-2: 医嘱项目 (CE) <b> </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z7E : AbstractSegment {
	/** 
	* Creates a new Z7E Segment
	*/
	public Z7E() : 
			this(null,null) {
	}

	/// <summary>
	/// Add order fixes the field numbers. The first call is Z7E-1, read by GetField(1, 0), and the
	/// second is Z7E-2. Both are required, allow one repetition and have length 100.
	/// </summary>
	public Z7E(IGroup parent, IModelClassFactory factory) : 
		base(parent, factory) {
		IMessage message = Message;
		try {
	      add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{ message }, "排斥医嘱");
	      add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{ message }, "医嘱项目");
		} catch(HL7Exception e){
			// This is logged and swallowed, so a field not yet added stays missing and its getter
			// throws later.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);		
		}
	}

		
	///<summary>
	/// Returns排斥医嘱 (CE) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.CE PaiChiYz { 
		get{
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
			   // Any failure, including a cast that does not yield CE, is rethrown as
			   // System.Exception with the original as inner exception.
			   ret = (NHapi.Model.V24.Datatype.CE)this.GetField(1, 0);
			} catch (HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(System.Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	///<summary>
	/// Returns医嘱项目 (CE) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.CE YiZhuXm { 
		get{
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
			} catch (HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(System.Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	

}
}
