using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents an HL7 Z6J message segment. This segment has the following fields:<p>
/// <ol>
/// <li>CE_检查项目 - Z6J-1 (CE) <b>required</b>   </li>
/// <li>CE_检查部位 - Z6J-2 (CE) <b>required</b>   </li>
/// <li>ST_检查部位对应代码 - Z6J-3 (ST) <b>optional</b>   </li>
/// <li>ST_检查方法 - Z6J-4 (ST) <b>optional</b>   </li>
/// </ol>
///</summary>
[Serializable]
public class Z6J : AbstractSegment {
    /// <summary>
    /// Creates a new Z6J segment
    /// </summary>
    public Z6J() : 
            this(null, null) 
    {
    }
    
    /// <param name="parent">The parent Group Object</param>
    public Z6J(IGroup parent, IModelClassFactory factory) :
            base(parent, factory) 
    {
        // Four fields are defined in order, so the first add is field 1; both CE fields are
        // required, and the two ST fields allow up to 50 characters each.
        IMessage message = this.Message;
        try {
            // CE is a composite type, so the length of 10 given here applies to the field as a
            // whole rather than to any one component.
            this.add(typeof(CE), true, 1, 10, new Object[]{ message}, "");
            this.add(typeof(CE), true, 1, 10, new Object[]{ message}, "");
            this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "");
            this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "");
        } catch(HL7Exception he) {
            // A definition error is only logged, so the object still constructs and a later
            // accessor may then fail on a missing field.
            HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
        }
    }


   /// <summary>
	/// Represents the CE  field 1 () 
	/// </summary>	
	public CE JianChaXm { 
		get{
		   CE ret = null;
		   try {
				// Reads repetition 0 of field 1; every accessor here uses a 1-based field number
				// and returns the first occurrence only.
				ret = (CE)this.GetField(1, 0);
		   } catch(HL7Exception e) {
			      // Any failure is logged and rethrown as a plain System.Exception wrapping the
			      // cause.
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the CE  field 2 () 
	/// </summary>	
	public CE JianChaBw { 
		get{
		   CE ret = null;
		   try {
				ret = (CE)this.GetField(2, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the ST  field 3 () 
	/// </summary>	
	public ST JianChaBwDyDm { 
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(3, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the ST  field 4 () 
	/// </summary>	
	public ST JianChaFf { 
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(4, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 


}
}
