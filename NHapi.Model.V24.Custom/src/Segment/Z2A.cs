/*
 * Defines a custom HL7 v2.4 segment with eight fields for NHapi. The constructor declares each
 * field's datatype, required flag, repetition limit and length, and the typed read-only properties
 * then read those fields back. The order of the add calls fixes the field numbering, with the
 * first call becoming field 1, so each property's GetField number must match that order. Each
 * getter fetches the first repetition of its field and casts it to the declared type. Any failure
 * in a getter is logged and rethrown as a general exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

///<summary>
///Represents the Z2A message segment.<p>
///This segment has the following fields:<ol>
///<li>Z2A-1: 院区ID (ST) <b></b></li>
///<li>Z2A-2: 院区名称 (ST) <b>optional </b></li>
///<li>Z2A-3: 院区编号 (ST) <b>optional </b></li>
///<li>Z2A-4: 作废标志 (NM) <b></b></li>
///<li>Z2A-5: 修改人 (XCN) <b></b></li>
///<li>Z2A-6: 修改时间 (TS) <b></b></li>
///<li>Z2A-7: 医院全称 (ST) <b>optional </b></li>
///<li>Z2A-8: 医院简称 (ST) <b>optional </b></li>
///</ol>
///</summary>
[Serializable]
public class Z2A : AbstractSegment {

	/** 
	* Creates a new Z2A segment
	*/
	public Z2A() : this(null,null) {}

	/** 
	* Creates a new Z2A segment
	*/
	public Z2A(IGroup parent, IModelClassFactory factory) : base(parent, factory){
	   // Each field instance gets the owning message as its only constructor argument, so the
	   // message is read once here and shared by all eight declarations.
	   IMessage message = Message;
	   try {
	      // The arguments are type, required flag, maximum repetitions, maximum length,
	      // constructor arguments and description. Field 1 is required, does not repeat and is at
	      // most 10 characters long.
	      this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "院区ID");
	      this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "院区名称");
	      this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "院区编号");
	      // Field 4 is a required numeric field with a maximum length of 1, so only a single digit
	      // fits.
	      this.add(typeof(NM), true, 1, 1, new Object[]{ message}, "作废标志");
	      // Field 5 is a required XCN with length 20, and field 6 is a required TS with length 26.
	      this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
	      this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
	      this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "医院全称");
	      this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "医院简称");
	   } catch(HL7Exception e){
		 // A failure while declaring fields is logged rather than thrown, so the constructor still
		 // returns. Fields declared before the failing add stay in place, and later ones are
		 // missing.
		 IHapiLog log = HapiLogFactory.GetHapiLog(GetType()); 
		 log.Error("Can't instantiate " + GetType().Name, e);
	   }
	}

	///<summary>
	/// Returns 院区ID.
	///</summary>
	public ST YuanQuId
	{
		get{
			ST ret = null;
			try	   {
				// Field numbers are 1-based and repetition indexes are 0-based, so this reads the
				// first occurrence of field 1. The cast relies on field 1 having been declared as
				// ST.
				ret = (ST)this.GetField(1, 0);
			}
			catch(HL7Exception e)
			{
			   // Both catch clauses log the error and wrap it, so callers see a System.Exception
			   // carrying the original as its inner exception, not an HL7Exception.
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    // A failed cast lands here, for instance if the add calls were reordered so that
			    // field 1 is no longer ST.
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 院区名称.
	///</summary>
	public ST YuanQuMc
	{
		get{
			ST ret = null;
			try	   {
				// This getter follows the same pattern for field 2, and only the number and the
				// cast differ. Reordering the add calls therefore means updating every getter.
				ret = (ST)this.GetField(2, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 院区编号.
	///</summary>
	public ST YuanQuBh
	{
		get{
			ST ret = null;
			try	   {
				ret = (ST)this.GetField(3, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 作废标志.
	///</summary>
	public NM ZuoFeiBZ
	{
		get{
			NM ret = null;
			try	   {
				// Field 4 is returned as an NM object, and its text is not converted to a number
				// here.
				ret = (NM)this.GetField(4, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 修改人.
	///</summary>
	public XCN XiuGaiRen
	{
		get{
			XCN ret = null;
			try	   {
				// Field 5 is declared with one repetition, so repetition 0 is the only one
				// expected.
				ret = (XCN)this.GetField(5, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 修改时间.
	///</summary>
	public TS XiuGaiSJ
	{
		get{
			TS ret = null;
			try	   {
				ret = (TS)this.GetField(6, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 医院全称.
	///</summary>
	public ST YiYuanQc
	{
		get{
			ST ret = null;
			try	   {
				ret = (ST)this.GetField(7, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}

	///<summary>
	/// Returns 医院简称.
	///</summary>
	public ST YiYuanJc
	{
		get{
			ST ret = null;
			try	   {
				// Field 8 is the last field declared in the constructor, so it is the highest
				// number any getter may request.
				ret = (ST)this.GetField(8, 0);
			}
			catch(HL7Exception e)
			{
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   throw new System.Exception("An unexpected error ocurred",e);
			}
			catch (Exception e)
			{
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
			}

			return ret;
		}
	}


}
}
