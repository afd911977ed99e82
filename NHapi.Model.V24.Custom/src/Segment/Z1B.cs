/*
 * Defines a custom HL7 v2.4 segment, Z1B, with eleven fields, on top of NHapi's AbstractSegment.
 * The constructor registers each field's datatype, required flag, repetition limit, length and
 * name. The order of those calls alone sets the 1-based number each accessor later passes to
 * GetField. Every accessor fetches a field by number, casts it to its declared datatype and
 * returns it, logging any failure and rethrowing it as a plain Exception that wraps the cause.
 * Only field 7 is registered with a repetition limit other than 1, so it alone gets an indexed
 * getter, an all-repetitions getter and a count.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents the Z1B Segment (民族代码 %BLOCK% Segment).
	///This Segment has the following fields:</summary>
	///<para>Z1B.1: 民族ID (ST) </para>
	///<para>Z1B.2: 民族名称 (ST) </para>
	///<para>Z1B.3: 作废标志 (NM) </para>
	///<para>Z1B.4: 顺序号 (SI) </para>
	///<para>Z1B.5: 门诊使用标志 (NM) </para>
	///<para>Z1B.6: 住院使用标志 (NM) </para>
	///<para>Z1B.7: 输入码 (CE) Repeatable</para>
	///<para>Z1B.8: 修改人 (XCN) </para>
	///<para>Z1B.9: 修改时间 (TS) </para>
	///<para>Z1B.10: 适用范围 (CE) </para>
	///<para>Z1B.11: 系统标志 (IS) Table="996"</para>
	[Serializable]
	public class Z1B : AbstractSegment {
		///<summary>
		/// Creates a new Z1B (民族代码 %BLOCK%) segment object that belongs to the given 
		/// message.
		///</summary>
		public Z1B() : this(null, null) {}
		/// <summary>
		/// Each add call appends the next field, so the first call becomes field 1 and the eleventh
		/// becomes field 11; inserting or reordering a call shifts every later number and breaks
		/// the fixed numbers and casts in the accessors below.
		/// </summary>
		public Z1B(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
			// Message is read once from the base class, after base(parent, factory) has run, and
			// handed to every field constructor so all fields are built against the same message
			// object.
			IMessage message = Message;
			try {
				// Arguments are datatype, required flag, repetition limit, maximum length and
				// name; field 1 is required, limited to one repetition and capped at 10
				// characters.
				this.add(typeof(ST), true, 1, 10,  new object[]{message} , "民族ID");
				this.add(typeof(ST), false, 1, 100,  new object[]{message} , "民族名称");
				// Field 3 is required, as are fields 1, 8 and 9; the remaining seven fields are
				// optional.
				this.add(typeof(NM), true, 1, 1,  new object[]{message} , "作废标志");
				this.add(typeof(SI), false, 1, 6,  new object[]{message} , "顺序号");
				this.add(typeof(NM), false, 1, 1,  new object[]{message} , "门诊使用标志");
				this.add(typeof(NM), false, 1, 1,  new object[]{message} , "住院使用标志");
				// Field 7 is the only one registered with a repetition limit of 0 instead of 1,
				// which is why it has the repetition accessors further down; each repetition is a
				// CE with maximum length 100.
				this.add(typeof(CE), false, 0, 100,  new object[]{message} , "输入码");
				this.add(typeof(XCN), true, 1, 20,  new object[]{message} , "修改人");
				this.add(typeof(TS), true, 1, 26,  new object[]{message} , "修改时间");
				this.add(typeof(CE), false, 1, 20,  new object[]{message} , "适用范围");
				// The IS datatype is built with the message plus the table number 996, the same
				// table named in the class summary.
				this.add(typeof(IS), false, 1, 1,  new object[]{message, (Int32)996} , "系统标志");
			}
			catch(HL7Exception e){
				// Only HL7Exception is caught here: it is logged and the constructor still returns
				// normally, leaving a segment that holds just the fields added before the failure;
				// any other exception type propagates to the caller.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		
	
		
///<summary>
		/// Returns
		/// Z1B.1 - 民族ID (ST) 
		///</summary>
		public ST MINZUID {
			get { 
				ST ret = null;
				try {
					// Field number 1 with repetition 0 asks for the first occurrence; the cast
					// relies on field 1 having been registered as ST in the constructor.
					ret = (ST)this.GetField(1, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// The HL7Exception is wrapped in a plain Exception with the original kept as
					// InnerException, so callers have to catch Exception rather than HL7Exception.
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					// Any other failure, such as an InvalidCastException if the registration order
					// changed, is logged and wrapped the same way.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.2 - 民族名称 (ST) 
		///</summary>
		public ST MINZUMC {
			get { 
				ST ret = null;
				try {
					ret = (ST)this.GetField(2, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.3 - 作废标志 (NM) 
		///</summary>
		public NM ZuoFeiBZ {
			get { 
				NM ret = null;
				try {
					// Field 3 is returned as NM, a numeric datatype, with a length limit of 1 in
					// the constructor; fields 5 and 6 are registered the same way.
					ret = (NM)this.GetField(3, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.4 - 顺序号 (SI) 
		///</summary>
		public SI ShunXuHao {
			get { 
				SI ret = null;
				try {
					// Field 4 is the SI field, registered as optional with length limit 6.
					ret = (SI)this.GetField(4, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.5 - 门诊使用标志 (NM) 
		///</summary>
		public NM MenZhenSYBZ {
			get { 
				NM ret = null;
				try {
					ret = (NM)this.GetField(5, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.6 - 住院使用标志 (NM) 
		///</summary>
		public NM ZhuYuanSYBZ {
			get { 
				NM ret = null;
				try {
					ret = (NM)this.GetField(6, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.7 - 输入码 (CE).  
		///</summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
				try {
					// Unlike the single-field getters, this one passes the caller's rep straight
					// through and has one catch for Exception, which also covers HL7Exception; for
					// example rep 2 requests the third repetition of field 7.
					ret = (CE)this.GetField(7, rep);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Whatever GetField throws for the requested rep is logged and rethrown
					// wrapped in a plain Exception.
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
		}

		/// <summary>
		/// Returns all repetitions of 输入码 (Z1B.7).
		///</summary>
		public CE[] GetShuRuMa() {
			CE[] ret = null;
			try {
				// GetField with only a field number returns the repetitions currently held for
				// field 7 as an IType array.
				IType[] f = this.GetField(7);
				// The typed array has the same length as f; with three repetitions stored, ret
				// gets three slots, filled in order from index 0 to 2.
				ret = new CE[f.Length];
				for (int i = 0; i < ret.Length; i++) {
					// Each element is cast from IType to CE, which holds because field 7 was
					// registered with type CE.
					ret[i] = (CE)f[i];
				}
			}catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", e);
			}catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", e);
			}
			// When field 7 has no repetitions, f is empty and an empty CE array is returned.
			return ret;			
		}
		
		/// <summary>
		/// Returns the number of repetitions of 输入码 (Z1B.7).
		///</summary>
		public int ShuRuMaRepetitionsUsed { 
				get {
					try { 
						// Returns the number of field 7 repetitions in use, as reported by the
						// base class; failures are logged and wrapped like the other accessors.
						return this.GetTotalFieldRepetitionsUsed(7);
					}catch(HL7Exception e){
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new Exception("An unexpected error ocurred", e);
					}catch(Exception e){
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new Exception("An unexpected error ocurred", e);
					}    
				}
		}
		
	
	
	
///<summary>
		/// Returns
		/// Z1B.8 - 修改人 (XCN) 
		///</summary>
		public XCN XiuGaiRen {
			get { 
				XCN ret = null;
				try {
					// Field 8 is XCN, a composite datatype, registered as required with length 20;
					// callers read its components from the returned object.
					ret = (XCN)this.GetField(8, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.9 - 修改时间 (TS) 
		///</summary>
		public TS XiuGaiSJ {
			get { 
				TS ret = null;
				try {
					// Field 9 is the TS field, required, with length limit 26.
					ret = (TS)this.GetField(9, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.10 - 适用范围 (CE) 
		///</summary>
		public CE ShiYongFW {
			get { 
				CE ret = null;
				try {
					// Field 10 is a single CE with length 20, unlike the repeating CE registered
					// as field 7.
					ret = (CE)this.GetField(10, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1B.11 - 系统标志 (IS) <br></br>
		///Table - 996 <br></br>
		///</summary>
		public IS XiTongBZ {
			get { 
				IS ret = null;
				try {
					// Field 11 is the IS field built with table 996; it is the last one
					// registered, so 11 is the highest valid field number for this segment.
					ret = (IS)this.GetField(11, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
	}
}
