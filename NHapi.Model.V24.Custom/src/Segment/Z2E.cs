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
	/// Represents the Z2E message segment (). This segment has the following fields:<br>
	///   <ul>
	///   <li>YiLiaoZID (ST) <b> </b> </li>
	///   <li>YiLiaoZM (ST) <b>optional </b> </li>
	///   <li>KeShi (CE) <b> </b> </li>
	///   <li>BingQu (CE) <b> </b> </li>
	///   <li>KeShiBqBz (NM) <b> </b> </li>
	///   <li>YiLiaoZLb (ST) <b>optional </b> </li>
	///   <li>ZuoFeiBz (NM) <b> </b> </li>
	///   <li>ShuRuMa (CE) <b>optional repeatable </b> </li>
	///   <li>XiuGaiRen (XCN) <b> </b> </li>
	///   <li>XiuGaiSj (TS) <b> </b> </li>
	///</ul>
	///</summary>
	[Serializable]
	public class Z2E : AbstractSegment
	{
		/** 
		* Creates a new Z2E message segment object that belongs to no message.
		*/
		public Z2E() : this(null, null)
		{
		}

		/** 
		* Creates a new Z2E message segment object that belongs to the given 
		* message.
		* @param parent the parent obect (normally this "owns" this segment)
		* @param factory the model class factory responsible for creating this object 
		*/
		public Z2E(IGroup parent, IModelClassFactory factory) : base(parent, factory)
		{
			// Message is read from the parent passed to the base constructor; with the
			// parameterless constructor it is null.
			IMessage msg = Message;
			   try {
			      
			      // The order of these add calls fixes the 1-based field numbers used by the
			      // getters below: ID is field 1, name 2, and so on through modify time at 10.
			      // Inserting or reordering a call shifts every later field.
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ msg }, "医疗组ID");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ msg }, "医疗组名");
			      
			      // Arguments are type, required flag, max repetitions, max length, constructor
			      // args for the datatype, and description. Here CE is required, appears once, and
			      // is capped at 50.
			      this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ msg }, "科室");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ msg }, "病区");
			      
			      // This flag and the void flag below are NM with length 1, so a single digit is
			      // the only value that fits.
			      this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ msg }, "科室病区标志");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 3, new Object[]{ msg }, "医疗组类别");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ msg }, "作废标志");
			      
			      // Max repetitions of 0 makes this the one repeatable field; it is read through
			      // GetShuRuMa(rep) and GetShuRuMa() rather than a property.
			      this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ msg }, "输入码");
			      
			      this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ msg }, "修改人");
			      
			      // Length 26 matches the full HL7 TS form with fractional seconds and offset.
			      this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ msg }, "修改时间");
			} catch(HL7Exception e) {
			   HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		
		/** 
		* Returns
		* YiLiaoZID (医疗组ID) - creates it if necessary 
		*/
		public ST YiLiaoZID {
			get{
				ST ret = null;
				try {
					// Repetition 0 is created on first access, so reading this never returns null
					// for a registered field; an empty field comes back as an empty ST.
					ret = (ST)this.GetField(1, 0);
				} catch(HL7Exception e) {
					// Both catch blocks wrap the cause in a plain System.Exception, so callers
					// cannot catch HL7Exception from these getters.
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
		* YiLiaoZM (医疗组名) - creates it if necessary 
		*/
		public ST YiLiaoZM {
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
		* KeShi (科室) - creates it if necessary 
		*/
		public CE KeShi {
			get{
				CE ret = null;
				try {
					ret = (CE)this.GetField(3, 0);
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
		* BingQu (病区) - creates it if necessary 
		*/
		public CE BingQu {
			get{
				CE ret = null;
				try {
					ret = (CE)this.GetField(4, 0);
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
		* KeShiBqBz (科室病区标志) - creates it if necessary 
		*/
		public NM KeShiBqBz {
			get{
				NM ret = null;
				try {
					// Field 5, the department/ward flag; the numeric value is kept as text inside
					// NM and is not range-checked here.
					ret = (NM)this.GetField(5, 0);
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
		* YiLiaoZLb (医疗组类别) - creates it if necessary 
		*/
		public ST YiLiaoZLb {
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(6, 0);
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
		* ZuoFeiBz (作废标志) - creates it if necessary 
		*/
		public NM ZuoFeiBz {
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(7, 0);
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
		/// rep is zero-based. Asking for the next unused repetition adds it; a gap beyond that
		/// makes GetField throw, and the error is rethrown as a plain System.Exception.
		/// </summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// Field 8 must stay in step with the position of the input-code add call in the
				// constructor.
				ret = (CE)this.GetField(8, rep);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
		/** 
		* Returns all repetitions of ShuRuMa (输入码).
		*/
		public CE[] GetShuRuMa() {
			// Returns only existing repetitions and creates none, so an unset field gives an empty
			// array rather than null.
			CE[] ret = null;
		   try {
		      IType[] retVal = this.GetField(8);
		   	
		      ret = new CE[retVal.Length];
		      for (int i = 0; i < ret.Length; i++) {
		   	// The cast holds because field 8 was registered as CE; changing its type in the
		   	// constructor would throw here.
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
		* Returns a count of the current number of repetitions of ShuRuMa (输入码).
		* This method does not create a new repetition.
		*/
		public int ShuRuMaRepetitionsUsed {get { 
			try {
		   	// Counts repetitions already present without creating one, unlike GetShuRuMa(int).
		   	return GetTotalFieldRepetitionsUsed(8);	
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
		* XiuGaiRen (修改人) - creates it if necessary 
		*/
		public XCN XiuGaiRen {
			get{
				XCN ret = null;
				try {
					// Field 9 is XCN, so the editor carries ID and name components rather than a
					// bare string.
					ret = (XCN)this.GetField(9, 0);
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
		* XiuGaiSj (修改时间) - creates it if necessary 
		*/
		public TS XiuGaiSj {
			get{
				TS ret = null;
				try {
					// Field 10 is the last one; any field appended after it in the constructor
					// would be number 11.
					ret = (TS)this.GetField(10, 0);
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
