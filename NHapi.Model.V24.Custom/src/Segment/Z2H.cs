/*
 * Defines a custom HL7 v2.4 segment, Z2H, that holds nine fields built on NHapi's AbstractSegment.
 * The constructor registers the fields in a fixed order, and that order sets each field's 1-based
 * number. Each property getter then reads the first repetition of one field by that number and
 * casts it to the data type it was registered with. A getter failure is logged and rethrown, but a
 * constructor failure is only logged.
 */
using System;
using HL7 = NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

using System;
using NHapi.Base.Log;
///<summary>
///Represents an HL7 Z2H message segment.
/// </summary>
[Serializable]
public class Z2H : HL7.Model.AbstractSegment {
	/// <summary>
	/// This constructor passes no parent; the constructor taking a parent and factory sets up
	/// Z2H.1 to Z2H.9.
	/// </summary>
	public Z2H() : this(null, null) {
	}

	/// <summary>
	/// Field definitions are attached per instance, so every Z2H built through this constructor
	/// carries the same nine fields in the same order.
	/// </summary>
	public Z2H(HL7.Model.IGroup parent, HL7.Parser.IModelClassFactory factory) : 
			base(parent,factory) {
		// The segment's message is read once and passed as the only constructor argument to every
		// field type, so all the field objects are tied to the same message.
		HL7.Model.IMessage message = this.Message;
		try {
			// The add arguments are the data type, whether the field is required, the maximum
			// number of repetitions, the maximum length and the type's constructor arguments,
			// followed by a label. Here Z2H.1 is a required CE field with at most one repetition
			// and a length of up to 50.
			this.add(typeof(NHapi.Model.V24.Datatype.CE),true, 1, 50, new Object[]{ message}, "职工ID");
			this.add(typeof(NHapi.Model.V24.Datatype.CE),true, 1, 50, new Object[]{ message}, "科室ID");
			// Z2H.3 is the first optional field, and it is the only one typed ST.
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new Object[]{ message}, "主要科别标志");
			// With a length of 1, this NM field fits only a single character, for example "0" or
			// "1".
			this.add(typeof(NHapi.Model.V24.Datatype.NM),true, 1, 1, new Object[]{ message}, "作废标志");
			this.add(typeof(NHapi.Model.V24.Datatype.XCN),true, 1, 20, new Object[]{ message}, "修改人");
			// Length 26 gives TS room for a full timestamp string at its longest precision.
			this.add(typeof(NHapi.Model.V24.Datatype.TS),true, 1, 26, new Object[]{ message}, "修改时间");
			this.add(typeof(NHapi.Model.V24.Datatype.NM),true, 1, 1, new Object[]{ message}, "科室病区标识");
			// The optional fields are Z2H.3, Z2H.8 and Z2H.9, and the other six are marked
			// required.
			this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 1, 250, new Object[]{ message}, "核算科室");
			// Z2H.9 is registered last, so it is field 9. Inserting a field above it would
			// renumber it and every later field, and the getters' indices would no longer match.
			this.add(typeof(NHapi.Model.V24.Datatype.SI),false, 1, 6, new Object[]{ message}, "顺序号");
		} catch(HL7.HL7Exception e) {
			// The exception is logged but not rethrown, so construction still finishes. Any fields
			// added before the failing call stay registered, and later ones are missing.
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		}
	}




    ///<summary>
	/// Returns 
	/// Z2H.1-职工ID (CE) 
	///</summary>
	public NHapi.Model.V24.Datatype.CE ZhiGongID { 
	   get{
	      NHapi.Model.V24.Datatype.CE ret = null;
	      try {
	         // Index 1 matches the first add call, and repetition 0 is the first and only allowed
	         // repetition. The cast holds because field 1 was registered as CE.
	         ret = (NHapi.Model.V24.Datatype.CE)this.GetField(1, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         // An HL7Exception is logged and wrapped, so callers see a System.Exception with the
	         // original kept as InnerException.
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         // Any other exception, including a failed cast, is handled the same way. A caller can
	         // therefore catch System.Exception alone.
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      // ret is returned only when GetField and the cast both succeed, because every catch path
	      // throws.
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.2-科室ID (CE) 
	///</summary>
	public NHapi.Model.V24.Datatype.CE KeShiID { 
	   get{
	      NHapi.Model.V24.Datatype.CE ret = null;
	      try {
	         // Field 2 is the second registration and is also CE, so it shares field 1's cast and
	         // its length limit of 50.
	         ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.3-主要科别标志 (ST) 
	///</summary>
	public NHapi.Model.V24.Datatype.ST ZhuYaoKbBz { 
	   get{
	      NHapi.Model.V24.Datatype.ST ret = null;
	      try {
	         // The cast to ST matches the third add call. Changing the registered type without
	         // changing this cast would make the getter throw.
	         ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.4-作废标志 (NM) 
	///</summary>
	public NHapi.Model.V24.Datatype.NM ZuoFeiBz { 
	   get{
	      NHapi.Model.V24.Datatype.NM ret = null;
	      try {
	         // Field 4 was registered as NM with length 1, so the returned object holds at most
	         // one character.
	         ret = (NHapi.Model.V24.Datatype.NM)this.GetField(4, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.5-修改人 (XCN) 
	///</summary>
	public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
	   get{
	      NHapi.Model.V24.Datatype.XCN ret = null;
	      try {
	         // Field 5 is the only XCN field, registered with a length of 20.
	         ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(5, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.6-修改时间 (TS) 
	///</summary>
	public NHapi.Model.V24.Datatype.TS XiuGaiShiJian { 
	   get{
	      NHapi.Model.V24.Datatype.TS ret = null;
	      try {
	         // The TS returned here is field 6, registered with length 26.
	         ret = (NHapi.Model.V24.Datatype.TS)this.GetField(6, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.7-科室病区标识 (NM) 
	///</summary>
	public NHapi.Model.V24.Datatype.NM KeShiBQBZ { 
	   get{
	      NHapi.Model.V24.Datatype.NM ret = null;
	      try {
	         // Field 7 is the second NM field. Like field 4, it allows one repetition and one
	         // character.
	         ret = (NHapi.Model.V24.Datatype.NM)this.GetField(7, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.8-核算科室 (CE) 
	///</summary>
	public NHapi.Model.V24.Datatype.CE HeSuanKS { 
	   get{
	      NHapi.Model.V24.Datatype.CE ret = null;
	      try {
	         // Field 8 is optional and CE, with the largest registered length, 250.
	         ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      return ret;
	   }
	}

    ///<summary>
	/// Returns 
	/// Z2H.9-顺序号 (SI) 
	///</summary>
	public NHapi.Model.V24.Datatype.SI ShunXuHao { 
	   get{
	      NHapi.Model.V24.Datatype.SI ret = null;
	      try {
	         // Index 9 is the last registered field, so a higher index here would point past the
	         // defined fields.
	         ret = (NHapi.Model.V24.Datatype.SI)this.GetField(9, 0);
	      }
	      catch(HL7.HL7Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      catch(Exception e)
	      {
	         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	         throw new System.Exception("An unexpected error ocurred",e);
	      }
	      // This is the same return pattern as the other getters. A value comes back only after a
	      // successful GetField and cast.
	      return ret;
	   }
	}


}
}
