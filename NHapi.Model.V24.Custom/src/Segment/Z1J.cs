/*
 * Defines a custom HL7 v2.4 segment, Z1J, with eleven fields, on top of NHapi's AbstractSegment.
 * Its layout matches the Z1B segment except at field 10, which here is a one-character NM instead
 * of a CE. The constructor registers the fields in a fixed order, and that order gives each field
 * the 1-based number its accessor passes to GetField. Each accessor looks a field up by number,
 * casts it to its datatype and returns it, logging any failure and rethrowing it as a plain
 * Exception. Field 7 is the only one registered with a repetition limit other than 1, so only it
 * has repetition accessors.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents the Z1J Segment (权限代码 %BLOCK% Segment).
	///This Segment has the following fields:</summary>
	///<para>Z1J.1: 权限ID (ST) </para>
	///<para>Z1J.2: 权限名称 (ST) </para>
	///<para>Z1J.3: 作废标志 (NM) </para>
	///<para>Z1J.4: 顺序号 (SI) </para>
	///<para>Z1J.5: 门诊使用标志 (NM) </para>
	///<para>Z1J.6: 住院使用标志 (NM) </para>
	///<para>Z1J.7: 输入码 (CE) Repeatable</para>
	///<para>Z1J.8: 修改人 (XCN) </para>
	///<para>Z1J.9: 修改时间 (TS) </para>
	///<para>Z1J.10: 可临时授权 (NM) </para>
	///<para>Z1J.11: 系统标志 (IS) Table="996"</para>
	[Serializable]
	public class Z1J : AbstractSegment {
		///<summary>
		/// Creates a new Z1J (权限代码 %BLOCK%) segment object that belongs to the given 
		/// message.
		///</summary>
		public Z1J() : this(null, null) {}
		/// <summary>
		/// Fields are numbered by the order of the add calls below, starting at 1; moving a call
		/// renumbers every later field and makes the accessors' casts fail.
		/// </summary>
		public Z1J(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
			// Message is taken from the base class once the base constructor has run, and the same
			// object is passed into every field's constructor.
			IMessage message = Message;
			try {
				// Arguments are datatype, required flag, repetition limit, maximum length and
				// name; field 1 is a required ST of at most 10 characters.
				this.add(typeof(ST), true, 1, 10,  new object[]{message} , "权限ID");
				this.add(typeof(ST), false, 1, 100,  new object[]{message} , "权限名称");
				// Fields 1, 3, 8 and 9 are the required ones; the other seven are optional.
				this.add(typeof(NM), true, 1, 1,  new object[]{message} , "作废标志");
				this.add(typeof(SI), false, 1, 6,  new object[]{message} , "顺序号");
				this.add(typeof(NM), false, 1, 1,  new object[]{message} , "门诊使用标志");
				this.add(typeof(NM), false, 1, 1,  new object[]{message} , "住院使用标志");
				// A repetition limit of 0 sets field 7 apart from the rest, which use 1; each
				// repetition is a CE with length limit 100.
				this.add(typeof(CE), false, 0, 100,  new object[]{message} , "输入码");
				this.add(typeof(XCN), true, 1, 20,  new object[]{message} , "修改人");
				this.add(typeof(TS), true, 1, 26,  new object[]{message} , "修改时间");
				// Field 10 is an NM with length 1, the one position where this layout differs from
				// the Z1B segment.
				this.add(typeof(NM), false, 1, 1,  new object[]{message} , "可临时授权");
				// The IS field receives table number 996 as a second constructor argument,
				// matching the table named in the class summary.
				this.add(typeof(IS), false, 1, 1,  new object[]{message, (Int32)996} , "系统标志");
			}
			catch(HL7Exception e){
				// Only HL7Exception is caught; it is logged and construction finishes with just
				// the fields added so far, while other exception types escape the constructor.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		
	
		
///<summary>
		/// Returns
		/// Z1J.1 - 权限ID (ST) 
		///</summary>
		public ST DaiMaID {
			get { 
				ST ret = null;
				try {
					// Repetition 0 is the first occurrence of field 1; the cast to ST matches the
					// type registered for position 1.
					ret = (ST)this.GetField(1, 0);
				}catch(HL7Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Both catch blocks log and then throw a plain Exception with the cause as
					// InnerException, so HL7Exception never reaches the caller directly.
					throw new Exception("An unexpected error ocurred", e);
				}catch(Exception e){
					// This branch also receives an InvalidCastException if the registered type at
					// this position no longer matches ST.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}		
	
		
	
	
///<summary>
		/// Returns
		/// Z1J.2 - 权限名称 (ST) 
		///</summary>
		public ST DaiMaMC {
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
		/// Z1J.3 - 作废标志 (NM) 
		///</summary>
		public NM ZuoFeiBZ {
			get { 
				NM ret = null;
				try {
					// Field 3 is read as NM, with length limit 1 set in the constructor; fields 5,
					// 6 and 10 use the same NM registration.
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
		/// Z1J.4 - 顺序号 (SI) 
		///</summary>
		public SI ShunXuHao {
			get { 
				SI ret = null;
				try {
					// Field 4 is the SI field, optional, length limit 6.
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
		/// Z1J.5 - 门诊使用标志 (NM) 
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
		/// Z1J.6 - 住院使用标志 (NM) 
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
		/// Z1J.7 - 输入码 (CE).  
		///</summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
				try {
					// The caller's rep goes straight to GetField, so rep 0 is the first repetition
					// and rep 2 the third; a single Exception catch handles HL7Exception as well.
					ret = (CE)this.GetField(7, rep);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Any error from GetField for this rep is logged and rethrown inside a plain
					// Exception.
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
		}

		/// <summary>
		/// Returns all repetitions of 输入码 (Z1J.7).
		///</summary>
		public CE[] GetShuRuMa() {
			CE[] ret = null;
			try {
				// Calling GetField with just the field number yields the repetitions currently
				// stored for field 7.
				IType[] f = this.GetField(7);
				// ret matches f in length; two stored repetitions give a two-element array, filled
				// index 0 then 1.
				ret = new CE[f.Length];
				for (int i = 0; i < ret.Length; i++) {
					// The cast to CE relies on field 7 being registered with type CE in the
					// constructor.
					ret[i] = (CE)f[i];
				}
			}catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", e);
			}catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred", e);
			}
			// An empty f produces an empty CE array here rather than null.
			return ret;			
		}
		
		/// <summary>
		/// Returns the number of repetitions of 输入码 (Z1J.7).
		///</summary>
		public int ShuRuMaRepetitionsUsed { 
				get {
					try { 
						// Returns how many field 7 repetitions are in use, as counted by the base
						// class; errors are logged and wrapped like the other accessors.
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
		/// Z1J.8 - 修改人 (XCN) 
		///</summary>
		public XCN XiuGaiRen {
			get { 
				XCN ret = null;
				try {
					// Field 8 is the composite XCN, required, length 20; its components are read
					// from the returned object.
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
		/// Z1J.9 - 修改时间 (TS) 
		///</summary>
		public TS XiuGaiSJ {
			get { 
				TS ret = null;
				try {
					// Field 9 is the required TS, length limit 26.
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
		/// Z1J.10 - 可临时授权 (NM) 
		///</summary>
		public NM KeLinShiSQ {
			get { 
				NM ret = null;
				try {
					// Field 10 is cast to NM, the type registered for it in the constructor, with
					// length limit 1.
					ret = (NM)this.GetField(10, 0);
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
		/// Z1J.11 - 系统标志 (IS) <br></br>
		///Table - 996 <br></br>
		///</summary>
		public IS XiTongBZ {
			get { 
				IS ret = null;
				try {
					// Field 11 is the IS registered with table 996 and the last position added, so
					// no field number above 11 is defined for this segment.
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
