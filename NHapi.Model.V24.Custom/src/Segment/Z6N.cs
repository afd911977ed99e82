/*
 * Defines a custom HL7 segment, Z6N, for the NHapi v2.4 model. The constructor registers nine
 * typed fields with the AbstractSegment base, and each property reads back the first repetition of
 * one field by its 1-based number. Field numbers come from the order of the add calls, so that
 * order fixes which field each getter asks for. Every getter has the same shape: it casts the
 * stored field to the expected datatype, and on any failure it logs the error and throws a plain
 * System.Exception wrapping the cause.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents an HL7 Z6N message segment.
	/// This segment has the following fields:<ol>
	///<li>Z6N-1: 检查项目 (CE) <b>repeating </b></li>
	///<li>Z6N-2: 药品信息 (CE) <b>repeating </b></li>
	///<li>Z6N-3: 药品类型 (ST) <b></b></li>
	///<li>Z6N-4: 数量 (NM) <b></b></li>
	///<li>Z6N-5: 科室自备标志 (NM) <b>optional </b></li>
	///<li>Z6N-6: 收费对应代码 (ST) <b>optional </b></li>
	///<li>Z6N-7: 门诊使用 (NM) <b>optional </b></li>
	///<li>Z6N-8: 住院适用 (NM) <b>optional </b></li>
	///<li>Z6N-9: 床位标志 (NM) <b>optional </b></li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z6N : AbstractSegment {
		/// <summary>
		/// Builds a segment with no parent group or factory; the other constructor adds the field
		/// list below.
		/// </summary>
		public Z6N() : this(null, null) {
		}

		/// <summary>
		/// Creates a new Z6N Segment
		/// </summary>
		public Z6N(IGroup parent, IModelClassFactory factory) : base(parent, factory){
			// Read once from the base and handed to every field's constructor, so all nine fields
			// are built against the same message object.
			IMessage message = Message;
			// Each add appends one field: its datatype, whether it is required, its maximum
			// repetitions, its maximum length, the constructor arguments and its name. The first
			// call becomes field 1, the second field 2, and so on.
			try {
				// A maximum-repetitions value of 0 is used for the two fields the summary marks as
				// repeating; fields 3 to 9 allow 1.
				this.add(typeof(CE), true, 0, 100, new Object[]{ message}, "检查项目");
				this.add(typeof(CE), true, 0, 100, new Object[]{ message}, "药品信息");
				this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "药品类型");
				this.add(typeof(NM), true, 1, 6, new Object[]{ message}, "数量");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "科室自备标志");
				this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "收费对应代码");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院适用");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "床位标志");
			} catch(HL7Exception he) {
				// The exception is logged and not rethrown, so construction still completes; any
				// add after the failing one is skipped and that field number is not registered on
				// the segment.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
			}
		}
		///<summary>
		/// Returns 检查项目 (Z6N-1).
		///</summary>
		public CE JianChaXm { 
			get	{
				// ret is only returned after a successful cast; on any exception the catches below
				// rethrow, so this initial null is not returned from a failed lookup.
				CE ret = null;
				try {
					// Asks for field 1, repetition 0, the first one; although field 1 can repeat,
					// further repetitions are not reachable through this property.
					ret = (CE)this.GetField(1, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// The HL7Exception is wrapped in a plain System.Exception, so callers catching
					// HL7Exception will not see it; the original is kept as the inner exception.
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					// Any other failure, such as an InvalidCastException if the stored field is
					// not a CE, is logged and wrapped the same way.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 药品信息 (Z6N-2).
		///</summary>
		public CE YaoPinXx { 
			get	{
				CE ret = null;
				try {
					ret = (CE)this.GetField(2, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 药品类型 (Z6N-3).
		///</summary>
		public ST YaoPinLx { 
			get	{
				ST ret = null;
				try {
					// Field 3 was registered as ST with length 10, so the cast to ST matches what
					// the constructor stored.
					ret = (ST)this.GetField(3, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 数量 (Z6N-4).
		///</summary>
		public NM ShuLiang { 
			get	{
				NM ret = null;
				try {
					// Worked trace: field 4 is the fourth add call, NM with length 6, so
					// GetField(4, 0) yields that NM object.
					ret = (NM)this.GetField(4, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 科室自备标志 (Z6N-5).
		///</summary>
		public NM KeShiZbBz { 
			get	{
				NM ret = null;
				try {
					ret = (NM)this.GetField(5, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 收费对应代码 (Z6N-6).
		///</summary>
		public ST ShouFeiDyDm { 
			get	{
				ST ret = null;
				try {
					ret = (ST)this.GetField(6, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 门诊使用 (Z6N-7).
		///</summary>
		public NM MenZhenSy { 
			get	{
				NM ret = null;
				try {
					ret = (NM)this.GetField(7, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 住院适用 (Z6N-8).
		///</summary>
		public NM ZhuYuanSy { 
			get	{
				NM ret = null;
				try {
					ret = (NM)this.GetField(8, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 床位标志 (Z6N-9).
		///</summary>
		public NM ChuanWeiBz { 
			get	{
				NM ret = null;
				try {
					// Field 9 is the ninth and last add call, so changing the add order would make
					// this getter read a different field.
					ret = (NM)this.GetField(9, 0);

				} catch (HL7Exception e) {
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
