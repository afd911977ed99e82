/*
 * Defines a custom HL7 segment, Z6O, in the NHapi v2.4 model. The constructor registers nine typed
 * fields on the AbstractSegment base in a fixed order, and each property casts and returns the
 * first repetition of one field by its 1-based number. Unlike Z6N, none of these fields allows
 * more than one repetition, and besides CE and NM fields the segment carries an XCN field and a TS
 * field. Getters log any lookup or cast failure and rethrow it wrapped in a System.Exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents an HL7 Z6O message segment.
	/// This segment has the following fields:<ol>
	///<li>Z6O-1: 检验容器 (CE) <b></b></li>
	///<li>Z6O-2: 收费项目 (CE) <b></b></li>
	///<li>Z6O-3: 数量 (NM) <b>optional </b></li>
	///<li>Z6O-4: 一次收费标志 (NM) <b>optional </b></li>
	///<li>Z6O-5: 门诊使用标志 (NM) <b>optional </b></li>
	///<li>Z6O-6: 住院使用标志 (NM) <b>optional </b></li>
	///<li>Z6O-7: 作废标志 (NM) <b>optional </b></li>
	///<li>Z6O-8: 修改人 (XCN) <b></b></li>
	///<li>Z6O-9: 修改时间 (TS) <b>optional </b></li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z6O : AbstractSegment {
		/// <summary>
		/// No parent or factory is given; the other constructor adds the field list below.
		/// </summary>
		public Z6O() : this(null, null) {
		}

		/// <summary>
		/// Creates a new Z6O Segment
		/// </summary>
		public Z6O(IGroup parent, IModelClassFactory factory) : base(parent, factory){
			// The segment's message is fetched once and passed as the only constructor argument to
			// each field type.
			IMessage message = Message;
			try {
				// Maximum repetitions is 1 for every field here, so repetition 0 read by each
				// property is the only value the field can hold.
				this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "检验容器");
				this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "收费项目");
				// Fields 3 to 7 are optional NM fields of length 1, allowing a single character
				// each.
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "数量");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "一次收费标志");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院使用标志");
				this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
				// Field 8 is required again after five optional ones; it is the only XCN field and
				// allows 20 characters.
				this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
				// Field 9 is an optional TS limited to 26 characters.
				this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "修改时间");
			} catch(HL7Exception he) {
				// The exception is logged and swallowed: if an add fails, the segment still
				// constructs, but that field and every field added after it are missing.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
			}
		}
		///<summary>
		/// Returns 检验容器 (Z6O-1).
		///</summary>
		public CE JianYanRQ { 
			get	{
				CE ret = null;
				try {
					// Field 1, repetition 0: the CE registered by the first add call.
					ret = (CE)this.GetField(1, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// The HL7Exception is not passed through; callers get a System.Exception with
					// it as the InnerException.
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					// Catches everything else, including a failed cast if the stored object is not
					// a CE.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}
		///<summary>
		/// Returns 收费项目 (Z6O-2).
		///</summary>
		public CE ShouFeiXM { 
			get	{
				CE ret = null;
				try {
					// Field 2 is the second add call, also a CE with length 100.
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
		/// Returns 数量 (Z6O-3).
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
		/// Returns 一次收费标志 (Z6O-4).
		///</summary>
		public NM YiCiSFBZ { 
			get	{
				NM ret = null;
				try {
					// Field 4 is the fourth add call, an optional NM of length 1.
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
		/// Returns 门诊使用标志 (Z6O-5).
		///</summary>
		public NM MenZhenSYBZ { 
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
		/// Returns 住院使用标志 (Z6O-6).
		///</summary>
		public NM ZhuYuanSYBZ { 
			get	{
				NM ret = null;
				try {
					ret = (NM)this.GetField(6, 0);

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
		/// Returns 作废标志 (Z6O-7).
		///</summary>
		public NM ZuoFeiBZ { 
			get	{
				NM ret = null;
				try {
					// Field 7 is the last of the five optional NM fields registered with length 1.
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
		/// Returns 修改人 (Z6O-8).
		///</summary>
		public XCN XiuGaiRen { 
			get	{
				XCN ret = null;
				try {
					// Worked trace: field 8 is the eighth add call, typeof(XCN) with length 20, so
					// the XCN cast here matches it.
					ret = (XCN)this.GetField(8, 0);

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
		/// Returns 修改时间 (Z6O-9).
		///</summary>
		public TS XiuGaiSJ { 
			get	{
				TS ret = null;
				try {
					// Field 9, the last add call, registered a TS; reordering the add calls would
					// break this cast.
					ret = (TS)this.GetField(9, 0);

				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				// Reached only when both the lookup and the cast succeed.
				return ret;
			}
		}




	}
}
