using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment{
///<summary>
///Represents an HL7 Z7F message segment.
/// This segment has the following fields:<ol> 
///<li>Z7F-1: 显示类型 (NM) <b> </b> </li>
///<li>Z7F-2: 医嘱项目 (CE) <b> </b> </li>
///<li>Z7F-3: 显示名称 (ST) <b> </b> </li>
///<li>Z7F-4: 显示颜色 (ST) <b> </b> </li>
///<li>Z7F-5: 作废标志 (NM) <b> </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z7F : AbstractSegment {
	/** 
	* Creates a new Z7F Segment
	*/
	public Z7F() : 
			this(null,null) {
	}

	/// <summary>
	/// The five add calls set field numbers 1 to 5 in order. For example, the fourth call is Z7F-4
	/// and is read by GetField(4, 0). Moving a call breaks the getter of every field after it.
	/// </summary>
	public Z7F(IGroup parent, IModelClassFactory factory) : 
		base(parent, factory) {
		IMessage message = Message;
		try {
	      add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 6, new Object[]{ message }, "显示类型");
	      add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{ message }, "医嘱项目");
	      // Z7F-3 to Z7F-5 are optional, while Z7F-1 and Z7F-2 are required. Every field allows
	      // one repetition.
	      add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message }, "显示名称");
	      add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ message }, "显示颜色");
	      add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 11, new Object[]{ message }, "作废标志");
		} catch(HL7Exception e){
			// This is logged and swallowed, so fields after the failing add stay unregistered and
			// their getters throw.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);		
		}
	}

		
	///<summary>
	/// Returns显示类型 (NM) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.NM XianShiLx { 
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
			   // Repetition 0 is created if the field is empty, so this never returns null.
			   // HL7Exception and a failed cast to NM both reach callers as System.Exception
			   // wrapping the original.
			   ret = (NHapi.Model.V24.Datatype.NM)this.GetField(1, 0);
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
	
	///<summary>
	/// Returns显示名称 (ST) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.ST XianShiMc { 
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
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
	/// Returns显示颜色 (ST) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.ST XianShiYs { 
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.ST)this.GetField(4, 0);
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
	/// Returns作废标志 (NM) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.NM ZuoFeiBz { 
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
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
