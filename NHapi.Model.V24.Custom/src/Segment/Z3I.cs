using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Group;
namespace NHapi.Model.V24.Segment
{
	///<summary>
	/// Represents the Z3I message segment (). This segment has the following fields:<br>
	///   <ul>
	///   <li>JiXingId (ST) <b> </b> </li>
	///   <li>JiXingMc (ST) <b> </b> </li>
	///   <li>YingWenM (ST) <b>optional </b> </li>
	///   <li>ZuoFeiBz (NM) <b> </b> </li>
	///   <li>ShuRuMa (CE) <b>optional repeatable </b> </li>
	///   <li>XiuGaiRen (XCN) <b> </b> </li>
	///   <li>XiuGaiSj (TS) <b> </b> </li>
	///</ul>
	///</summary>
	[Serializable]
	public class Z3I : AbstractSegment
	{
		/** 
		* Creates a new Z3I message segment object that belongs to no message.
		*/
		public Z3I() : this(null, null)
		{
		}

		/** 
		* Creates a new Z3I message segment object that belongs to the given 
		* message.
		* @param parent the parent obect (normally this "owns" this segment)
		* @param factory the model class factory responsible for creating this object 
		*/
		public Z3I(IGroup parent, IModelClassFactory factory) : base(parent, factory)
		{
			// Without a parent, Message is null and the fields below belong to no message.
			IMessage msg = Message;
			   try {
			      
			      // These add calls set the field numbers 1 to 7 that the getters use: ID, name,
			      // English name, void flag, input codes, editor, time. Descriptions are left
			      // empty, so field names in errors and tools are blank.
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ msg }, "");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ msg }, "");
			      
			      // This English-name field is optional and capped at 10, far shorter than the 100
			      // allowed for the ID and name.
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ msg }, "");
			      
			      // The void flag here allows length 100, unlike the one-digit flag in Z2E, so the
			      // two segments accept different values for the same field.
			      this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 100, new Object[]{ msg }, "");
			      
			      // A max repetition of 0 marks input codes as the only repeating field in this
			      // segment.
			      this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ msg }, "");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 100, new Object[]{ msg }, "");
			      
			      // The timestamp is capped at 100, not 26 as in Z2E.
			      this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 100, new Object[]{ msg }, "");
			} catch(HL7Exception e) {
			   HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		
		/** 
		* Returns
		* JiXingId () - creates it if necessary 
		*/
		public ST JiXingId {
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(1, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		/** 
		* Returns
		* JiXingMc () - creates it if necessary 
		*/
		public ST JiXingMc {
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(2, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		/** 
		* Returns
		* YingWenM () - creates it if necessary 
		*/
		public ST YingWenM {
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(3, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		/** 
		* Returns
		* ZuoFeiBz () - creates it if necessary 
		*/
		public NM ZuoFeiBz {
			get{
				NM ret = null;
				try {
					// Field 4 here, where the same-named void flag is field 7 in Z2E; the index is
					// tied to each segment's own add order.
					ret = (NM)this.GetField(4, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		
		
		
		/// <summary>
		/// rep is zero-based, and the next unused repetition is added on access. Any failure, HL7
		/// or not, is rethrown as a plain System.Exception.
		/// </summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				ret = (CE)this.GetField(5, rep);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
		/** 
		* Returns all repetitions of ShuRuMa ().
		*/
		public CE[] GetShuRuMa() {
			CE[] ret = null;
		   try {
		      // Returns the existing repetitions only; an empty field gives a zero-length array.
		      IType[] retVal = this.GetField(5);
		   	
		      ret = new CE[retVal.Length];
		      for (int i = 0; i < ret.Length; i++) {
		   	ret[i] = (CE)retVal[i]; 	
		      }
		   } catch(HL7Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      throw new System.Exception("An unexpected error ocurred",e);
		   } catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
		   }
		   return ret;
		}
		/** 
		* Returns a count of the current number of repetitions of ShuRuMa ().
		* This method does not create a new repetition.
		*/
		public int ShuRuMaRepetitionsUsed {get { 
			try {
		   	// Reads the count without adding a repetition.
		   	return GetTotalFieldRepetitionsUsed(5);	
			}catch(HL7Exception e){
		
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		   throw new System.Exception("An unexpected error ocurred",e);
			}catch(Exception e){
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		   throw new System.Exception("An unexpected error ocurred",e);
			}
		}}

		
		/** 
		* Returns
		* XiuGaiRen () - creates it if necessary 
		*/
		public XCN XiuGaiRen {
			get{
				XCN ret = null;
				try {
					ret = (XCN)this.GetField(6, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		/** 
		* Returns
		* XiuGaiSj () - creates it if necessary 
		*/
		public TS XiuGaiSj {
			get{
				TS ret = null;
				try {
					// Field 7 is the last registered field of this segment.
					ret = (TS)this.GetField(7, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		
		
	}
}
