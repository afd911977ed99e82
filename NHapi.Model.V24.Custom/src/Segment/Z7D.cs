using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment{
///<summary>
///Represents an HL7 Z7D message segment.
/// This segment has the following fields:<ol> 
///<li>Z7D-1: 排斥医嘱ID (ST) <b> </b> </li>
///<li>Z7D-2: 排斥医嘱名称 (ST) <b> </b> </li>
///<li>Z7D-3: 作废标志 (NM) <b> </b> </li>
///<li>Z7D-4: 输入码 (CE) <b>Y </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z7D : AbstractSegment {
	/** 
	* Creates a new Z7D Segment
	*/
	public Z7D() : 
			this(null,null) {
	}

	/// <summary>
	/// Each add call appends the next field, so call order sets the 1-based numbers the getters
	/// pass to GetField. Reordering or inserting a call moves later getters onto the wrong field
	/// and type.
	/// </summary>
	public Z7D(IGroup parent, IModelClassFactory factory) : 
		base(parent, factory) {
		IMessage message = Message;
		try {
	      add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message }, "排斥医嘱ID");
	      add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ message }, "排斥医嘱名称");
	      add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message }, "作废标志");
	      // A maxReps of 0 places no limit on the repetitions of Z7D-4. That is why it has indexed
	      // and array getters rather than a single property.
	      add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message }, "输入码");
		} catch(HL7Exception e){
			// The exception is logged and swallowed. Fields after the failing add are never
			// registered, and their getters then throw.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);		
		}
	}

		
	///<summary>
	/// Returns排斥医嘱ID (ST) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.ST PaiChiYzId { 
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
			   // Repetition 0 is created when absent, so this never returns null. HL7Exception and
			   // a failed cast are both rethrown as System.Exception with the original as inner
			   // exception.
			   ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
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
	/// Returns排斥医嘱名称 (ST) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Datatype.ST PaiChiYzMc { 
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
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
	public NHapi.Model.V24.Datatype.NM ZuoFeiBZ { 
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
			   ret = (NHapi.Model.V24.Datatype.NM)this.GetField(3, 0);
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
	/// Returns a single repetition of 输入码 (CE) - creates it if necessary
	///</summary>
	///<param name="rep"> The repetition number (indexed from 0)</param>
	public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
		NHapi.Model.V24.Datatype.CE ret = null;
		try {
			// rep counts from 0. The single catch also catches HL7Exception, so every failure
			// reaches the caller as a wrapped System.Exception.
			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(4, rep);
		} catch (System.Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}

	/**
	* Returns all repetitions of 输入码 (CE) - creates it if necessary 
	*/
	public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
		NHapi.Model.V24.Datatype.CE[] ret = null;
		try {
			// This reads only repetitions that already exist. With none present, the result has
			// length 0.
			IType[] t = this.GetField(4);
			ret = new NHapi.Model.V24.Datatype.CE[t.Length];
			for (int i = 0; i < ret.Length; i++) {  
			   ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
			}
		} catch (HL7Exception e){
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		} catch(System.Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}

	/// <summary>
	/// Returns the number of existing repetitions of 输入码 
	/// </summary>
	public int ShuRuMaRepetitionsUsed { 
		get { 
			// The -1 is never returned, because any failure throws. The result is the number of
			// repetitions in use, 0 when there are none.
			int reps = - 1;
		try {
			reps = this.GetTotalFieldRepetitionsUsed(4);
		} catch (HL7Exception e){
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		} catch (System.Exception e){
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
			return reps;
		}
	} 


}
}
