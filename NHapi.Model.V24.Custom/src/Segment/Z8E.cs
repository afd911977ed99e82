/*
 * Defines a custom HL7 version 2.4 segment that carries twelve fields and exposes typed, read-only
 * accessors over them. The constructor registers each field with the base segment in a fixed
 * order, and that order sets the 1-based field number every accessor later passes to GetField, so
 * the two must change together. Single-valued fields are read as repetition 0. Each repeating
 * field has three accessors: one repetition by index, all existing repetitions as an array, and a
 * count of repetitions in use. Every accessor logs a failure and rethrows it wrapped in a plain
 * System.Exception.
 */
using System;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Base.Log;
using NHapi.Base;
using NHapi.Base.Model;

namespace NHapi.Model.V24.Segment{
	///<summary>
	/// Represents a HL7 Z8E message segment. This segment 
	/// has the following fields:<ol>
	///<li>ZLuJing_LuJingID (ST) Required</li>
	///<li>ZLuJing_LuJingMC (ST) Required</li>
	///<li>ZLuJing_ShiYingLJJBXX (CE) Required Repeats</li>
	///<li>ZLuJing_ShouShuXX (CE) Required Repeats</li>
	///<li>ZLuJing_ZuoFeiBz (NM) Required</li>
	///<li>ZLuJing_ShunXuHao (SI) Optional</li>
	///<li>ZLuJing_BianYiYY (CE) Required Repeats</li>
	///<li>ZLuJing_ShuRuMa (CE) Optional Repeats</li>
	///<li>ZLuJing_XiuGaiRen (XCN) Required</li>
	///<li>ZLuJing_XiuGaiSJ (TS) Required</li>
	///<li>ZLuJing_XiTongBZ (IS) Optional</li>
	///<li>ZLuJing_YingYongKS (CE) Optional Repeats</li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z8E : AbstractSegment {

		/// <summary>
		/// Creates a new Z8E segment
		/// </summary>
		public Z8E() : this(null, null) {            
		}

		/// <summary>
		/// Registers the fields with the base class. Each add call takes, in order, the datatype
		/// class, whether the field is required, the maximum repetitions, the maximum length, the
		/// constructor arguments for the datatype, and a description. The five CE fields registered
		/// with a maximum of 0 repetitions are the ones the accessors below treat as repeating.
		/// </summary>
		public Z8E(IGroup parent, IModelClassFactory factory): base(parent, factory) {
			// Read once and passed to every datatype constructor, so each field instance is built
			// against the same message the segment belongs to.
			IMessage message = Message;
			try {
				// Field 1, read back by LuJingID. A field's position in this list is its field
				// number, so inserting or removing a call here shifts every number used in the
				// accessors below.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message }, "路径ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ message }, "路径名称");
				// Field 3 is the first repeating CE field, with a maximum length of 200.
				// GetShiYingLJJBXX and ShiYingLJJBXXRepetitionsUsed read it by the number 3.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 0, 200, new Object[]{ message }, "适应路径疾病信息");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 0, 200, new Object[]{ message }, "供路径选择手术信息");
				// Field 5 is a required NM limited to length 1 and one repetition, and ZuoFeiBz
				// reads it.
				this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message }, "作废标志");
				// Field 6 is optional. ShunXuHao reads it through the same repetition-0 path as
				// the required fields, so the accessors treat required and optional fields alike.
				this.add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new Object[]{ message }, "顺序号");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 0, 200, new Object[]{ message }, "变异原因");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message }, "路径输入码");
				// Field 9 uses the composite XCN type and field 10 the TS type. Their accessors
				// cast to exactly these classes, so changing a type here means changing the
				// matching property's cast and return type as well.
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message }, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message }, "修改时间");
				this.add(typeof(NHapi.Model.V24.Datatype.IS), false, 1, 1, new Object[]{ message }, "系统标志");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message }, "应用科室");
			} catch(HL7Exception e) {
				// A failure in any add call is logged here and not rethrown, so construction
				// completes. Fields registered before the failing call remain, and the later ones
				// are not registered.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}



		/// <summary>
		/// Returns the first repetition of field 1 as ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST LuJingID{ 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
					// The explicit cast relies on the type registered for field 1 in the
					// constructor. A mismatch would throw InvalidCastException, which the catch
					// below logs and wraps like any other error.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Because the error is wrapped in System.Exception, callers see neither
					// HL7Exception nor InvalidCastException directly. The original exception is
					// available as InnerException.
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// Same pattern as LuJingID, for field 2.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST LuJingMC{ 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// Returns the repetition at zero-based index rep of field 3. Any failure GetField raises
		/// for an unusable index is logged and rethrown wrapped, as in the property getters.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShiYingLJJBXX(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(3, rep);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Collects every existing repetition of field 3. GetField(3) returns an IType array, and
		/// its elements are cast one by one into a CE array so callers get the concrete type. When
		/// GetField returns an empty array, the result is an empty CE array rather than null.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetShiYingLJJBXX() { 
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				IType[] t = this.GetField(3);
				// The array is sized from t, so each repetition gets exactly one slot. A
				// repetition that is not a CE makes the cast throw, and that exception is logged
				// and wrapped below.
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
				}
			}
			catch (HL7Exception e) {
				// The HL7Exception and Exception handlers do the same thing. The more specific
				// HL7Exception clause must come first, since C# rejects a catch clause that an
				// earlier, broader catch already covers.
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/// <summary>
		/// Number of repetitions of field 3 currently present, as reported by the base class. It
		/// bounds the indexes that hold existing data for GetShiYingLJJBXX(int): a count of 2 means
		/// indexes 0 and 1.
		/// </summary>
		public int ShiYingLJJBXXRepetitionsUsed {
			get {
				try {
					return this.GetTotalFieldRepetitionsUsed(3);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}

		}
		/// <summary>
		/// Index-based access to field 4, following the same rules as GetShiYingLJJBXX(int).
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShouShuXX(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(4, rep);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Array form of field 4, built in the same way as GetShiYingLJJBXX().
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetShouShuXX() { 
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				IType[] t = this.GetField(4);
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
				}
			}
			catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/// <summary>
		/// Repetition count for field 4. Use it as the loop bound when iterating with
		/// GetShouShuXX(int).
		/// </summary>
		public int ShouShuXXRepetitionsUsed {
			get {
				try {
					return this.GetTotalFieldRepetitionsUsed(4);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}

		}
		/// <summary>
		/// First repetition of field 5 as NM. From here on, the single-value getters catch
		/// HL7Exception in its own clause, though both handlers behave the same.
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZuoFeiBz{ 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// First repetition of field 6 as SI.
		/// </summary>
		public NHapi.Model.V24.Datatype.SI ShunXuHao{ 
			get{
			   NHapi.Model.V24.Datatype.SI ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.SI)this.GetField(6, 0);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// Repetition of field 7 at a zero-based index, returned as CE.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetBianYiYY(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// All existing repetitions of field 7, copied into a CE array.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetBianYiYY() { 
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				IType[] t = this.GetField(7);
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
				}
			}
			catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/// <summary>
		/// Count of field 7 repetitions in use, read from the base class on each access.
		/// </summary>
		public int BianYiYYRepetitionsUsed {
			get {
				try {
					return this.GetTotalFieldRepetitionsUsed(7);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}

		}
		/// <summary>
		/// Repetition at a zero-based index of field 8, an optional repeating CE field.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, rep);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// All repetitions of field 8. Since the field is optional, an empty result from GetField
		/// is an expected case, and it yields an empty array.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() { 
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				IType[] t = this.GetField(8);
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
				}
			}
			catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/// <summary>
		/// Count for field 8, read from the base class on each access, so it reflects repetitions
		/// added since the last call.
		/// </summary>
		public int ShuRuMaRepetitionsUsed {
			get {
				try {
					return this.GetTotalFieldRepetitionsUsed(8);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}

		}
		/// <summary>
		/// First repetition of field 9 as the composite XCN. Its components are reached through the
		/// returned object.
		/// </summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen{ 
			get{
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(9, 0);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// First repetition of field 10 as TS.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSJ{ 
			get{
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.TS)this.GetField(10, 0);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// First repetition of field 11 as IS, an optional field of length 1.
		/// </summary>
		public NHapi.Model.V24.Datatype.IS XiTongBZ{ 
			get{
			   NHapi.Model.V24.Datatype.IS ret = null;
			   try {
					ret = (NHapi.Model.V24.Datatype.IS)this.GetField(11, 0);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			   return ret;
			}
		}
		/// <summary>
		/// Repetition at a zero-based index of field 12, the last registered field.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetYingYongKS(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(12, rep);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// All repetitions of field 12 as a CE array, built the same way as the other array
		/// getters.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetYingYongKS() { 
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				IType[] t = this.GetField(12);
				ret = new NHapi.Model.V24.Datatype.CE[t.Length];
				for (int i = 0; i < ret.Length; i++) {
					ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
				}
			}
			catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/// <summary>
		/// Count of field 12 repetitions. As with the other accessors, any failure is logged and
		/// then surfaces as a wrapped System.Exception.
		/// </summary>
		public int YingYongKSRepetitionsUsed {
			get {
				try {
					return this.GetTotalFieldRepetitionsUsed(12);
				}
				catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}

		}
	}
}
