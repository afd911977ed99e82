using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{
    ///<summary>
    /// <p>Represents an HL7 Z2D message segment (user defined).
    ///     This segment has the following fields:</p>
    ///<ol><ol><li>Z2D-1: 科室ID (CE) <b> </b></li>
	///<li>Z2D-2: 病区ID (CE) <b> </b></li>
	///</ol>
	///</ol>
	[Serializable]
	public class Z2D : AbstractSegment {
		/// <summary>
		/// Parameterless constructor has no parent or factory; the other one registers the fields.
		/// </summary>
		public Z2D() : this(null,null) {
		}

		public Z2D(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
			IMessage message = Message;
			try {
				// Field order sets the numbers: the department identifier is Z2D-1 and the ward
				// identifier is Z2D-2. Both are required coded elements with a maximum length of
				// 50 and a single repetition.
				this.add(typeof(CE), true, 1, 50,new Object[]{ message }, "科室ID");
				this.add(typeof(CE), true, 1, 50,new Object[]{ message }, "病区ID");
			} catch(HL7Exception e) {
				// Logs and carries on, so a failed registration leaves the segment without these
				// fields.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}

		///<summary>
		/// Returns
		/// Z2D-1: "科室ID" - creates it if necessary
		///</summary>
		public CE KeShiId { 
			get{
								CE ret = null;
				try {
					// Reads repetition 0 of field 1; any failure is rethrown wrapped in a plain
					// Exception.
					ret = (CE)this.GetField(1, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns
		/// Z2D-2: "病区ID" - creates it if necessary
		///</summary>
		public CE BingQuId { 
			get{
								CE ret = null;
				try {
					// Here the ward identifier is a CE, while Z2C-1 holds it as ST.
					ret = (CE)this.GetField(2, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}



	}
}
