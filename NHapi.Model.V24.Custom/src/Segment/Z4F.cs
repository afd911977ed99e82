using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents an HL7 Z4F message segment. This segment has the following fields:<p>
/// <ol>
/// <li>ST_代码ID - Z4F-1 (ST) <b>required</b>   </li>
/// <li>ST_药品名称 - Z4F-2 (ST) <b>optional</b>   </li>
/// <li>NM_过敏标志 - Z4F-3 (NM) <b>optional</b>   </li>
/// <li>NM_化疗标志 - Z4F-4 (NM) <b>optional</b>   </li>
/// <li>ST_标准编码 - Z4F-5 (ST) <b>optional</b>   </li>
/// <li>NM_作废标志 - Z4F-6 (NM) <b>optional</b>   </li>
/// <li>XCN_修改人 - Z4F-7 (XCN) <b>required</b>   </li>
/// <li>TS_修改时间 - Z4F-8 (TS) <b>required</b>   </li>
/// <li>CE_输入码 - Z4F-9 (CE) <b>optional </b>   </li>
/// </ol>
///</summary>
[Serializable]
public class Z4F : AbstractSegment {
    /// <summary>
    /// Creates a new Z4F segment
    /// </summary>
    public Z4F() : 
            this(null, null) 
    {
    }
    
    /// <param name="parent">The parent Group Object</param>
    public Z4F(IGroup parent, IModelClassFactory factory) :
            base(parent, factory) 
    {
        // Field order defines position: the first add is field 1 and so on through field 9,
        // matching the GetField numbers used by the accessors. The last argument is a description
        // stored with each field.
        IMessage message = this.Message;
        try {
            this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "代码ID");
            this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "药品名称");
            // Fields 3, 4 and 6 are flags typed NM with max length 1, so each holds at most one
            // character.
            this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "过敏标志");
            this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "化疗标志");
            this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "标准编码");
            this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
            // Fields 7 and 8 are marked required here, unlike the matching change-by and
            // change-time fields of Z4E, so a Z4F needs them filled to pass validation that checks
            // required fields.
            this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
            this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
            // Max repetitions is 1 for field 9, yet it is still exposed through repeating-style
            // getters; the array getter will hold at most what the base allows for that limit.
            this.add(typeof(CE), false, 1, 100, new Object[]{ message}, "输入码");
        } catch(HL7Exception he) {
            // An error while defining fields is logged and swallowed, leaving a partly built
            // segment whose later accessors can fail.
            HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
        }
    }


   /// <summary>
	/// Represents the ST  field 1 (代码ID) 
	/// </summary>	
	public ST YaoPinId { 
		get{
		   ST ret = null;
		   try {
				// The identifier is read from field 1, repetition 0; the accessor pattern below is
				// the same for every single-valued field.
				ret = (ST)this.GetField(1, 0);
		   } catch(HL7Exception e) {
			      // Both catch branches log and rethrow the same wrapped System.Exception, so the
			      // HL7Exception type is lost to callers.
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
	/// Represents the ST  field 2 (药品名称) 
	/// </summary>	
	public ST YaoPinMc { 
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
	/// Represents the NM  field 3 (过敏标志) 
	/// </summary>	
	public NM GuoMinBz { 
		get{
		   NM ret = null;
		   try {
				ret = (NM)this.GetField(3, 0);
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
	/// Represents the NM  field 4 (化疗标志) 
	/// </summary>	
	public NM HuaLiaoBz { 
		get{
		   NM ret = null;
		   try {
				ret = (NM)this.GetField(4, 0);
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
	/// Represents the ST  field 5 (标准编码) 
	/// </summary>	
	public ST BiaoZhunBm { 
		get{
		   ST ret = null;
		   try {
				ret = (ST)this.GetField(5, 0);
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
	/// Represents the NM  field 6 (作废标志) 
	/// </summary>	
	public NM ZuoFeiBz { 
		get{
		   NM ret = null;
		   try {
				ret = (NM)this.GetField(6, 0);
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
	/// Represents the XCN  field 7 (修改人) 
	/// </summary>	
	public XCN XiuGaiRen { 
		get{
		   XCN ret = null;
		   try {
				ret = (XCN)this.GetField(7, 0);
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
	/// Represents the TS  field 8 (修改时间) 
	/// </summary>	
	public TS XiuGaiSJ { 
		get{
		   TS ret = null;
		   try {
				// This property is spelled XiuGaiSJ, unlike XiuGaiSj in Z4E, so code shared across
				// the two segments must use each name as written.
				ret = (TS)this.GetField(8, 0);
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
	/// Z4F.9 - 输入码 
	/// </summary>
    public CE GetShuRuMa(int rep) { 
		CE ret = null;
		try {
            // Field 9 is read by position; the rep index is not checked here and out-of-range
            // requests surface as a wrapped System.Exception.
            ret = (CE)this.GetField(9, rep);
		} catch(Exception e) {
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
	      	throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
    }

    /// <summary>
	/// Returns all repetitions of 输入码 (Z4F.9).
	/// </summary>
    public CE[] GetShuRuMa() { 
    	CE[] ret = null;
    	try {
			// Converted element by element from IType[] to CE[]; an absent field yields an empty
			// array.
			NHapi.Base.Model.IType[] t = this.GetField(9);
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
	/// Returns the current number of repetitions of 输入码 (Z4F.9).
	/// This method can be used to determine how many times It is safe to
	///  call GetShuRuMa() without throwing a HL7Exception.
	/// </summary>
    public int ShuRuMaRepetitionsUsed { 
    	get{
	   		try {
				// Valid repetition indexes for GetShuRuMa(int) are 0 up to this count minus 1.
				return this.GetTotalFieldRepetitionsUsed(9);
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
