/*
 * Declares a custom HL7 v2.4 segment, Z2K, with ten fields on top of the NHapi AbstractSegment
 * base. The constructor registers each field's datatype, required flag, repetition limit, maximum
 * length and description, in order. Field numbers are 1-based in that registration order. Each
 * read-only property reads the first repetition of one of those fields through GetField and casts
 * it to the datatype registered for it. Any failure while reading is logged and rethrown as a
 * plain System.Exception that carries the original as its inner exception.
 */
using System;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace NHapi.Model.V24.Segment
{
	/// <summary>
	/// Marked serializable so a parsed segment can be serialized together with the message that
	/// holds it.
	/// </summary>
	[Serializable]
	public class Z2K : AbstractSegment {
		/// <summary>
		/// Chains to the full constructor with a null parent group and a null model class factory,
		/// so the segment is built without being attached to any message structure.
		/// </summary>
		public Z2K() : 
				this(null,null) {
		}
		/// <summary>
		/// Registers the ten fields in order through add(type, required, maxReps, length,
		/// constructor args, description); the position of each call fixes the field number that
		/// the properties below read.
		/// </summary>
		public Z2K(IGroup parent, IModelClassFactory factory) : 
				base(parent,factory) {
			// The owning message is read once and passed as the single constructor argument for
			// every field's datatype instance.
			NHapi.Base.Model.IMessage message = this.Message;
			try { 
				// Field 1: ST, required, at most one repetition, maximum length 10.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "床位");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ message}, "院区");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ message}, "病区");
				// Field 4 is the first optional field; fields 2, 3, 5 and 6 are required CE
				// fields, each of maximum length 50.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 50, new Object[]{ message}, "科室");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ message}, "收费项目");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 50, new Object[]{ message}, "项目类型");
				// Fields 7, 8 and 10 are optional TS fields with a maximum length of 26. Field 9
				// is an optional XCN field with a maximum length of 20.
				this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "开始时间");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "结束时间");
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), false, 1, 20, new Object[]{ message}, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "修改时间");
			} catch (NHapi.Base.HL7Exception e) {
				// An HL7Exception from any add call stops the remaining registrations. It is only
				// logged, so the constructor still returns a segment, with fewer fields than
				// listed.
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		/// <summary>
		/// Returns repetition 0 of field 1, cast to ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST ChuangWei { 
			get {
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      // GetField takes the field number (1-based) and the repetition index (0-based).
			      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       // An HL7Exception and any other exception, including a failed cast, are handled
			       // the same way: logged, then wrapped. Callers therefore only see
			       // System.Exception.
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 2 as CE. It follows the same logging and wrapping pattern
		/// as ChuangWei.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE YuanQu { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 3 as CE.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE BingQu { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(3, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 4, the optional CE field, as CE.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE KeShi { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(4, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 5 as CE.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE ShouFeiXm { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(5, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 6 as CE.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE XiangMuLx { 
			get {
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(6, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 7 as TS. The cast only succeeds if field 7 is still
		/// registered as TS in the constructor.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS KaiShiSj { 
			get {
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(7, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 8 as TS.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS JieShuSj { 
			get {
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(8, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 9 as XCN.
		/// </summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get {
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(9, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
		/// <summary>
		/// Returns repetition 0 of field 10, the last registered field, as TS.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSj { 
			get {
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(10, 0);
			   } catch(NHapi.Base.HL7Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   } catch(System.Exception e) {
			       NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			       throw new System.Exception("An unexpected error ocurred",e);
			   }
			   return ret;
		   }
		}
	}
}
