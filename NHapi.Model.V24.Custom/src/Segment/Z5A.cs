/*
 * Z5A is an HL7 v2.4 segment with eight fields. The constructor registers each field's datatype,
 * requiredness, repetition limit, length and description with the AbstractSegment base. Every
 * accessor then reads a field back by its 1-based position through GetField, so a property's
 * number must match the order of the add calls. Field 5 repeats without limit, so it has three
 * accessors: one by repetition index, one returning the whole array and a count. Every accessor
 * logs any failure and rethrows it wrapped in System.Exception, with the cause as the inner
 * exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents the Z5A message segment (医嘱维护-检验标本类型). This segment has the following fields:<br/>
/// <ul>
///     <li>LeiBieId (类别ID) <b> </b></li>
///     <li>LeiBieMc (类别名称) <b>optional </b></li>
///     <li>YiBao (医保) <b>optional </b></li>
///     <li>ZuoFeiBz (作废标志) <b> </b></li>
///     <li>ShuRuMa (输入码) <b>optional repeating</b></li>
///     <li>ShunXuHao (顺序号) <b>optional </b></li>
///     <li>XiuGaiRen (修改人) <b> </b></li>
///     <li>XiuGaiSJ (修改时间) <b> </b></li>
/// </ul>
///</summary>
[Serializable]
public class Z5A : AbstractSegment {

	///<summary>
	/// Creates a new Z5A segment
	///</summary>
    public Z5A() : 
        this(null, null){
    }

    /// <summary>
	/// Creates a new Z5A Segment with custom IModelClassFactory.
	/// </summary>
	public Z5A(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		// Message is read once and passed as the constructor argument to every field datatype, so
		// each field is built against the message this segment belongs to.
		IMessage message = Message;
		// The order of these calls fixes the field numbers: the first add becomes field 1 and the
		// last becomes field 8, which is what every GetField index below relies on.
		try {
			this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "类别ID");
			this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "类别名称");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message}, "医保");
			// The flag is a required numeric field with one repetition and length 1, even though
			// its name reads like a yes/no marker.
			this.add(typeof(NM), true, 1, 1, new Object[]{ message}, "作废标志");
			// A maximum repetition count of 0 means unlimited repetitions in NHapi, which is why
			// ShuRuMa gets indexed, array and count accessors instead of a single property.
			this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
			this.add(typeof(SI), false, 1, 6, new Object[]{ message}, "顺序号");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
		} catch(HL7Exception e) {
			// The exception is only logged. The segment is still constructed, holding just the
			// fields added before the failing call.
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		}
    }

	///<summary>
	/// Returns LeiBieId (类别ID) - creates it if necessary
	///</summary>
	public ST LeiBieId{ 
		get {
                ST ret = null;
                try {
                    // Repetition 0 of field 1 is returned, and it is created on demand if no value
                    // is present yet. The cast to ST holds because field 1 was registered as ST.
                    ret = (ST)this.GetField(1, 0);
                } catch (HL7Exception e) {
                    // Both catch blocks behave the same way: they log the failure and wrap it so
                    // callers receive System.Exception with the original as the inner exception.
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	///<summary>
	/// Returns LeiBieMc (类别名称) - creates it if necessary
	///</summary>
	public ST LeiBieMc{ 
		get {
                ST ret = null;
                try {
                    // Field 2 is optional, but the getter still returns an object rather than
                    // null, so callers test its content rather than the reference.
                    ret = (ST)this.GetField(2, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	///<summary>
	/// Returns YiBao (医保) - creates it if necessary
	///</summary>
	public CE YiBao{ 
		get {
                CE ret = null;
                try {
                    // Field 3 is registered as CE, matching this cast.
                    ret = (CE)this.GetField(3, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	///<summary>
	/// Returns ZuoFeiBz (作废标志) - creates it if necessary
	///</summary>
	public NM ZuoFeiBz{ 
		get {
                NM ret = null;
                try {
                    // Index 4 must stay in step with the fourth add call in the constructor.
                    ret = (NM)this.GetField(4, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	/// <summary>
	/// Returns
	/// ShuRuMa (输入码) - creates it if necessary
	/// </summary>
	public CE GetShuRuMa(int rep) { 
    CE ret = null;
		try
		{
			// rep is zero-based. In NHapi, asking for the next unused repetition creates it. For
			// example, with two repetitions present rep 2 creates a third, while rep 3 throws and
			// is wrapped below.
			ret = (CE)this.GetField(5, rep);
			return ret;
		}
		catch (Exception e)
		{
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred",e);
		}
	}

	/// <summary>
	/// Returns
	/// ShuRuMa (输入码) - creates it if necessary
	/// </summary>
	public CE[] GetShuRuMa() {
	    CE[] ret = null;
    	try {
        // This overload returns only repetitions that already exist and creates none, so an empty
        // field yields a zero-length array.
        IType[] tmp = this.GetField(5);
        ret = new CE[tmp.Length];
        // Each IType element is cast to CE and copied into a typed array of the same length.
        for (int i = 0; i < ret.Length; i++) {
            ret[i] = (CE)tmp[i];
        }
    } catch(HL7Exception e) {
        HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
        throw new System.Exception("An unexpected error ocurred",e);
    } catch(Exception e) {
        HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
        throw new System.Exception("An unexpected error ocurred",e);
    }
		return ret;
   }
	/// <summary>
	/// Returns the number of existing repetitions of ShuRuMa
	/// </summary>
	public int ShuRuMaRepetitionsUsed { 
		get {
		// -1 is only a starting value: any failure throws, so a caller never receives it.
		int reps = -1;
		try
		{
			// The count covers repetitions present in the segment. For example, after
			// GetShuRuMa(0) and GetShuRuMa(1) it is 2.
			reps = this.GetTotalFieldRepetitionsUsed(5);
		}
		catch (Exception e)
		{
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return reps;
	}
}

	///<summary>
	/// Returns ShunXuHao (顺序号) - creates it if necessary
	///</summary>
	public SI ShunXuHao{ 
		get {
                SI ret = null;
                try {
                    // Field 6 is the sequence number, registered as SI with length 6.
                    ret = (SI)this.GetField(6, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	///<summary>
	/// Returns XiuGaiRen (修改人) - creates it if necessary
	///</summary>
	public XCN XiuGaiRen{ 
		get {
                XCN ret = null;
                try {
                    // Field 7 holds the modifying person as XCN, length 20.
                    ret = (XCN)this.GetField(7, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}

	///<summary>
	/// Returns XiuGaiSJ (修改时间) - creates it if necessary
	///</summary>
	public TS XiuGaiSJ{ 
		get {
                TS ret = null;
                try {
                    // Index 8 is the last registered field, the modification time as TS. It must
                    // stay the final add call in the constructor.
                    ret = (TS)this.GetField(8, 0);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return ret;
    }
	}




}
}
