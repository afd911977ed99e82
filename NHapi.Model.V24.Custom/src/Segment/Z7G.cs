using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents an HL7 Z7G message segment.
	/// This segment has the following fields:<ol>
	///<li>Z7G-1: 遗嘱项目 (CE) <b>repeating </b></li>
	///<li>Z7G-2: 收费项目 (CE) <b>repeating </b></li>
	///<li>Z7G-3: 数量 (NM) <b></b></li>
	///<li>Z7G-4: 首次执行计费标志 (NM) <b>optional </b></li>
	///<li>Z7G-5: 执行科室 (CE) <b>optional repeating </b></li>
	///<li>Z7G-6: 适用诊疗项目信息 (CE) <b>optional repeating </b></li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z7G : AbstractSegment {
		/// <summary>
		/// Parentless construction. Z7G fields are added by the two-argument constructor it calls.
		/// </summary>
		public Z7G() : this(null, null) {
		}

		/// <summary>
		/// Creates a new Z7G Segment
		/// </summary>
		public Z7G(IGroup parent, IModelClassFactory factory) : base(parent, factory){
			// This one message instance is passed to every field of the segment.
			IMessage message = Message;
			// The sequence of these add calls sets the Z7G-n numbering used by the getters. Keep
			// them aligned if fields change.
			try {
				// A maximum of 0 repetitions means unbounded. Fields 1, 2, 5 and 6 repeat.
				this.add(typeof(CE), true, 0, 100, new Object[]{ message}, "遗嘱项目");
				this.add(typeof(CE), true, 0, 100, new Object[]{ message}, "收费项目");
				// Z7G-3 is the only required non-repeating field, with a length of up to 10.
				this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "数量");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "首次执行计费标志");
				// Z7G-5 and Z7G-6 are optional and repeating. Each can be absent or appear several
				// times.
				this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "执行科室");
				this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "适用诊疗项目信息");
			} catch(HL7Exception he) {
				// The error is only logged. A partially built segment is still returned to the
				// caller.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
			}
		}
		///<summary>
		/// Returns 遗嘱项目 (Z7G-1).
		///</summary>
		public CE YiZhuXm { 
			get	{
				CE ret = null;
				try {
					// Only the first repetition is exposed, and the same holds for the other
					// repeating fields below.
					ret = (CE)this.GetField(1, 0);

				} catch (HL7Exception e) {
					// The HL7Exception and the general case are both re-raised as
					// System.Exception, keeping the cause as the inner exception.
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
		/// Returns 收费项目 (Z7G-2).
		///</summary>
		public CE ShouFeiXm { 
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
		/// Returns 数量 (Z7G-3).
		///</summary>
		public NM ShuLiang { 
			get	{
				NM ret = null;
				try {
					ret = (NM)this.GetField(3, 0);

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
		/// Returns 首次执行计费标志 (Z7G-4).
		///</summary>
		public NM ShouCiZxJfBz { 
			get	{
				NM ret = null;
				try {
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
		/// Returns 执行科室 (Z7G-5).
		///</summary>
		public CE ZhiXingKs { 
			get	{
				CE ret = null;
				try {
					// Only the first performing department is returned. Other repetitions need
					// GetField(5, i).
					ret = (CE)this.GetField(5, 0);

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
		/// Returns 适用诊疗项目信息 (Z7G-6).
		///</summary>
		public CE ShiYongZlXmXx { 
			get	{
				CE ret = null;
				try {
					ret = (CE)this.GetField(6, 0);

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
