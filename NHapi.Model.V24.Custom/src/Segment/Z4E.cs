using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents an HL7 Z4E message segment. This segment has the following fields:<p>
/// <ol>
/// <li>ST_代码ID - Z4E-1 (ST) <b>required</b>   </li>
/// <li>ST_代码名称 - Z4E-2 (ST) <b>optional</b>   </li>
/// <li>ST_代码名称拼音 - Z4E-3 (ST) <b>optional</b>   </li>
/// <li>ST_输入码 - Z4E-4 (ST) <b>optional</b>   </li>
/// <li>NM_作废标志 - Z4E-5 (NM) <b>optional</b>   </li>
/// <li>XCN_修改人 - Z4E-6 (XCN) <b>optional</b>   </li>
/// <li>TS_修改时间 - Z4E-7 (TS) <b>optional</b>   </li>
/// <li>CE_输入码（门静类型，字典，1） - Z4E-8 (CE) <b>optional </b>   </li>
/// </ol>
///</summary>
[Serializable]
public class Z4E : AbstractSegment {
    /// <summary>
    /// Creates a new Z4E segment
    /// </summary>
    public Z4E() : 
            this(null, null) 
    {
    }
    
    /// <param name="parent">The parent Group Object</param>
    public Z4E(IGroup parent, IModelClassFactory factory) :
            base(parent, factory) 
    {
        // The add calls register fields in order, so the Nth call defines field N; reordering them
        // would silently retype every accessor below, since each fetches by position. Arguments
        // are type, required flag, max repetitions, max length, constructor args for the datatype,
        // and a description.
        IMessage message = this.Message;
        try {
            this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "");
            this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "");
            this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "");
            this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "");
            // Field 5 is numeric with a maximum length of 1, so only a single-character value fits
            // this flag.
            this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
            this.add(typeof(XCN), false, 1, 20, new Object[]{ message}, "");
            this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "");
            // Max repetitions of 0 here, unlike the 1 used for the other fields, is what makes
            // field 8 repeatable and is why it has indexed and array getters instead of a single
            // property.
            this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "");
        } catch(HL7Exception he) {
            // A failure while defining fields is only logged, so construction still succeeds and
            // the segment may end up with fewer fields than the accessors expect; the accessors
            // would then throw.
            HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
        }
    }


   /// <summary>
	/// Represents the ST  field 1 (代码ID) 
	/// </summary>	
	public ST DaiMaId { 
		// Field numbers are 1-based and repetition 0 is the first occurrence; every accessor in
		// this class follows that convention.
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(1, 0);
		   } catch(HL7Exception e) {
			      // HL7Exception is caught separately but handled exactly like any other
			      // exception: logged, then rethrown wrapped in a plain System.Exception, so
			      // callers never see HL7Exception from these getters.
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the ST  field 2 (代码名称) 
	/// </summary>	
	public ST DaiMaMc { 
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(2, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the ST  field 3 (代码名称拼音) 
	/// </summary>	
	public ST BiaoZhunBm { 
		// The property name does not match the field description in the summary; the value
		// returned is whatever sits at position 3.
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(3, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the ST  field 4 (输入码) 
	/// </summary>	
	public ST TongJiBm { 
		// As with field 3, the property name differs from the described field; position 4 is what
		// is read.
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(4, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the NM  field 5 (作废标志) 
	/// </summary>	
	public NM ZuoFeiBz { 
		get{
		   NM ret = null;
		   try {
				ret = (NM)this.GetField(5, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the XCN  field 6 (修改人) 
	/// </summary>	
	public XCN XiuGaiRen { 
		get{
		   XCN ret = null;
		   try {
				ret = (XCN)this.GetField(6, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 

   /// <summary>
	/// Represents the TS  field 7 (修改时间) 
	/// </summary>	
	public TS XiuGaiSj { 
		get{
		   TS ret = null;
		   try {
				ret = (TS)this.GetField(7, 0);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
		}
    } 


   /// <summary>
	/// Returns a specific repetition of
	/// Z4E.8 - 输入码（门静类型，字典，1) 
	/// </summary>
    public CE GetShuRuMa(int rep) { 
		CE ret = null;
		try {
            // The rep index is passed straight through; an index past the used repetitions is
            // handled by the base class, and any exception it raises comes back wrapped in
            // System.Exception.
            ret = (CE)this.GetField(8, rep);
		} catch(Exception e) {
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	      	throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
    }

    /// <summary>
	/// Returns all repetitions of 输入码（门静类型，字典，1) (Z4E.8).
	/// </summary>
    public CE[] GetShuRuMa() { 
    	CE[] ret = null;
    	try {
			// The array is copied element by element because the base returns IType[], which
			// cannot be cast to CE[] directly. With no repetitions present the result is an empty
			// array, not null.
			NHapi.Base.Model.IType[] t = this.GetField(8);
			ret = new CE[t.Length];
			for(int i = 0; i < ret.Length; i++) {
				ret[i] = (CE)t[i];
			}
    	} catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
    	} catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
    	}
    	return ret;
    }

    /// <summary>
	/// Returns the current number of repetitions of 输入码（门静类型，字典，1) (Z4E.8).
	/// This method can be used to determine how many times It is safe to
	///  call GetShuRuMa() without throwing a HL7Exception.
	/// </summary>
    public int ShuRuMaRepetitionsUsed { 
    	get{
	   		try {
				// Counts repetitions actually present in field 8, so valid indexes for
				// GetShuRuMa(int) run from 0 to this value minus 1.
				return this.GetTotalFieldRepetitionsUsed(8);
		   } catch(HL7Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   } catch(Exception e) {
			      HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		      	  throw new System.Exception("An unexpected error ocurred", e);
		   }
	    }
    }

}
}
