using System;
using NHapi.Base.Model;
namespace NHapi.Model.V24.Group
{

///<summary>
///Represents the MFN_Z1A_Nofification Group. A Group is an ordered collection of message
/// segments that can repeat together or be optionally in/excluded together.
/// This Group contains the following elements:
///<ol>
///<li> 0: MFE (Master File Entry) </li>
///<li>1: Z1A (No description) </li>
///</ol>
///</summary>
[Serializable]
public class MFN_Z1A_Nofification:AbstractGroup {
	/** 
	* Creates a new MFN_Z1A_Nofification Group.
	*/
	public MFN_Z1A_Nofification() : this(null,null){
	}

	public MFN_Z1A_Nofification(IGroup parent, NHapi.Base.Parser.IModelClassFactory factory):base(parent, factory){
		try {
			// Call order fixes child order: MFE at index 0, Z1A at index 1. Both are added as
			// required and non-repeating.
			this.add(typeof(NHapi.Model.V24.Segment.MFE), true, false);
			this.add(typeof(NHapi.Model.V24.Segment.Z1A), true, false);
		} catch(NHapi.Base.HL7Exception e){
			// A failing add is logged and swallowed, so construction still returns; if only the
			// second add fails, the group holds just MFE.
			NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
			log.Error("Unexpected error creating MFN_M13_MF_DAIMA - this is probably a bug in the source code generator.", e);
		}
	}

	///<summary>
	/// Returns MFE (Master File Entry) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Segment.MFE MFE {
		get{
			NHapi.Model.V24.Segment.MFE ret = null;
			try {
				ret = (NHapi.Model.V24.Segment.MFE)this.GetStructure("MFE");
			}
			catch(NHapi.Base.HL7Exception e){
				NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
				log.Error("Unexpected error accessing data - this is probably a bug in the source code generator.", e);
				// The error is logged, then wrapped in System.Exception with the original kept as
				// InnerException, so callers see a general exception.
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	}

	///<summary>
	/// Returns Z1A (No description) - creates it if necessary
	///</summary>
	public NHapi.Model.V24.Segment.Z1A Z1A {
		get{
			NHapi.Model.V24.Segment.Z1A ret = null;
			try {
				ret = (NHapi.Model.V24.Segment.Z1A)this.GetStructure("Z1A");
			}
			catch(NHapi.Base.HL7Exception e){
				NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
				log.Error("Unexpected error accessing data - this is probably a bug in the source code generator.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	}

}
}
