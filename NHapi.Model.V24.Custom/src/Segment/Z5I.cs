using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Group;
namespace NHapi.Model.V24.Segment{
  ///<summary>
  ///Represents a Z5I message segment.
	/// This segment has the following fields:<ol>
	/// <li>Z5I-1: 检验项目 (CE)</li>
	/// <li>Z5I-2: 收费项目 (CE)</li>
	/// <li>Z5I-3: 数量 (NM)</li>
	/// </ol>
	/// </summary> 
[Serializable]
public class Z5I : AbstractSegment {
		/// <summary>
		/// Creates a new Z5I segment object that belongs to the given 
		/// message.
		/// </summary>
		/// <param name="parent">The parent message</param>
		/// <param name="factory">The factory that will be used to create child elements</param>
		public Z5I(IGroup parent, IModelClassFactory factory) : 
				base(parent, factory) {
			// The order of the add calls fixes the field numbers: the first becomes Z5I-1, so
			// GetField(1, 0) below depends on it; reordering swaps fields silently.
			IMessage message = Message;
			try {
				// JianYanXm (CE)
				this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "检验项目");
				// ShouFeiXm (CE)
				this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "收费项目");
				// ShuLiang (NM)
				this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "数量");
			} catch(HL7Exception e) {
				// Only HL7Exception is caught and logged, so a segment whose fields failed to
				// register can still be returned to the caller.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}

		

		

		

		///<summary>
		/// creates a new Z5I message segment with no parent
		///</summary> 
		public Z5I() :
		        this(null,null) {
		}

		///<summary>
		///  Returns 检验项目 - this is a convenience method that saves you from irritating casts.
		///</summary> 
		public CE JianYanXm {
			get{
			   CE ret = null;
			   try {
			      // Field 1, repetition 0; the cast relies on the constructor having registered CE
			      // as the first field.
			      ret = (CE)GetField(1, 0);
				  return ret;
			   } catch (HL7Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   // Both catch blocks log and wrap the error in a plain Exception, so callers see
				   // System.Exception with the original as InnerException.
				   throw new System.Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   throw new System.Exception("An unexpected error ocurred", e);
			   }
			}
		}



		///<summary>
		///  Returns 收费项目 - this is a convenience method that saves you from irritating casts.
		///</summary> 
		public CE ShouFeiXm {
			get{
			   CE ret = null;
			   try {
			      // Field 2 must stay registered as CE for this cast to succeed.
			      ret = (CE)GetField(2, 0);
				  return ret;
			   } catch (HL7Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   throw new System.Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   throw new System.Exception("An unexpected error ocurred", e);
			   }
			}
		}



		///<summary>
		///  Returns 数量 - this is a convenience method that saves you from irritating casts.
		///</summary> 
		public NM ShuLiang {
			get{
			   NM ret = null;
			   try {
			      // Field 3 is registered as NM with a maximum length of 10, unlike the two CE
			      // fields at 100.
			      ret = (NM)GetField(3, 0);
				  return ret;
			   } catch (HL7Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   throw new System.Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				   throw new System.Exception("An unexpected error ocurred", e);
			   }
			}
		}


}
}
