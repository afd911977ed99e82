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
    /// <p>Represents an HL7 Z2C message segment (user defined).
    ///     This segment has the following fields:</p>
    ///<ol><ol><li>Z2C-1: 病区ID (ST) <b> </b></li>
	///<li>Z2C-2: 院区 (CE) <b> </b></li>
	///<li>Z2C-3: 病区名称 (ST) <b> </b></li>
	///<li>Z2C-4: 作废标志 (NM) <b> </b></li>
	///<li>Z2C-5: 输入码 (CE) <b>repeating</b></li>
	///<li>Z2C-6: 修改人 (XCN) <b> </b></li>
	///<li>Z2C-7: 修改时间 (TS) <b> </b></li>
	///</ol>
	///</ol>
	[Serializable]
	public class Z2C : AbstractSegment {
		/// <summary>
		/// Parameterless constructor passes no parent group and no model class factory to the
		/// other constructor, which registers the fields.
		/// </summary>
		public Z2C() : this(null,null) {
		}

		public Z2C(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
			IMessage message = Message;
			try {
				// Registration order fixes field numbers: the first add is Z2C-1, the seventh is
				// Z2C-7, and the getters read them by those numbers. Arguments are type, required,
				// max repetitions, max length, constructor args for the type, and field name.
				this.add(typeof(ST), true, 1, 10,new Object[]{ message }, "病区ID");
				this.add(typeof(CE), false, 1, 50,new Object[]{ message }, "院区");
				this.add(typeof(ST), false, 1, 100,new Object[]{ message }, "病区名称");
				// The void flag is numeric and required, with a maximum length of 1, so it holds a
				// single digit.
				this.add(typeof(NM), true, 1, 1,new Object[]{ message }, "作废标志");
				// Max repetitions of 0 is the one repeating field; the other fields allow only a
				// single repetition.
				this.add(typeof(CE), false, 0, 100,new Object[]{ message }, "输入码");
				// The editor and edit time are required, along with the identifier and the void
				// flag.
				this.add(typeof(XCN), true, 1, 20,new Object[]{ message }, "修改人");
				this.add(typeof(TS), true, 1, 26,new Object[]{ message }, "修改时间");
			} catch(HL7Exception e) {
				// A failed registration is only logged, so the segment may exist with fewer fields
				// than listed and later getters can fail.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}

		///<summary>
		/// Returns
		/// Z2C-1: "病区ID" - creates it if necessary
		///</summary>
		public ST BingQuId { 
			get{
								ST ret = null;
				try {
					// Reads repetition 0 of field 1; the base class creates the repetition if it
					// is not yet present.
					ret = (ST)this.GetField(1, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Both catch blocks log and rethrow wrapped in a plain Exception, so callers
					// cannot catch HL7Exception from these getters.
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
		/// Z2C-2: "院区" - creates it if necessary
		///</summary>
		public CE YuanQu { 
			get{
								CE ret = null;
				try {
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

		/// <summary>
		/// Returns
		/// Z2C-3: "病区名称" - creates it if necessary
		///</summary>
		public ST BingQuMc { 
			get{
								ST ret = null;
				try {
					ret = (ST)this.GetField(3, 0);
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
		/// Z2C-4: "作废标志" - creates it if necessary
		///</summary>
		public NM ZuoFeiBZ { 
			get{
								NM ret = null;
				try {
					ret = (NM)this.GetField(4, 0);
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
		/// Z2C-5: "输入码" - creates it if necessary
		///</summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// rep is zero-based; 0 returns the first input code.
				ret = (CE)this.GetField(5, rep);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns all repetitions of 输入码 (Z2C-5).
		///</summary>
		public CE[] GetShuRuMa() {
			CE[] ret = null;
			try {
				// Returns only existing repetitions and creates none, so the array is empty when
				// no input codes are present.
				IType[] f = this.GetField(5);
				ret = new CE[f.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (CE)f[i];
				}
			} catch(HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	
		/// <summary>
		/// Returns the number of repetitions of 输入码 (Z2C-5).
		///</summary>
		public int ShuRuMaRepetitionsUsed { 
			get {
				try {
					// Counts the repetitions already present in field 5, without adding any.
					return GetTotalFieldRepetitionsUsed(5);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
				}
			}		
		}


		/// <summary>
		/// Returns
		/// Z2C-6: "修改人" - creates it if necessary
		///</summary>
		public XCN XiuGaiRen { 
			get{
								XCN ret = null;
				try {
					ret = (XCN)this.GetField(6, 0);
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
		/// Z2C-7: "修改时间" - creates it if necessary
		///</summary>
		public TS XiuGaiSJ { 
			get{
								TS ret = null;
				try {
					ret = (TS)this.GetField(7, 0);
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
