using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents the Z2N message segment (角色明细资源授权维护). This segment has the following fields:<br/>
/// <ul>
///     <li>XiTongXx (系统信息) <b> </b></li>
///     <li>JueSeLx (角色类型) <b> </b></li>
///     <li>JueSeMx (角色明细) <b>repeating</b></li>
///     <li>ZuoFeiBZ (作废标志) <b>optional </b></li>
///     <li>XiuGaiRen (修改人) <b></b></li>
///     <li>XiuGaiSJ (修改时间) <b></b></li>
/// </ul>
///</summary>
[Serializable]
public class Z2N : AbstractSegment {

	///<summary>
	/// Creates a new Z2N segment
	///</summary>
    public Z2N() : 
        this(null, null){
    }

    /// <summary>
	/// Creates a new Z2N Segment with custom IModelClassFactory.
	/// </summary>
	public Z2N(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		// The order of the add calls fixes the field numbers, so the first add is field 1 and the
		// getters below depend on that order; inserting or moving a field shifts every later
		// GetField index.
		IMessage message = Message;
		try {
			// The arguments are type, required, max repetitions, max length, constructor args, and
			// description. A max repetitions of 1 means a single occurrence.
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "系统信息");
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "角色类型");
			// A max repetitions of 0 lets this field repeat without a fixed limit, which is why it
			// has indexed and array accessors instead of a plain property.
			this.add(typeof(CE), true, 0, 50, new Object[]{ message}, "角色明细");
			// Field 4 is the only one here added as not required, with a max length of 1.
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
		} catch(HL7Exception e) {
			// The error is only logged, so construction still succeeds. Any fields added before
			// the failure stay defined and the later ones do not exist, so their getters would
			// throw.
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		}
    }

	///<summary>
	/// Returns XiTongXx (系统信息) - creates it if necessary
	///</summary>
	public CE XiTongXx{ 
		get{
			CE ret = null;
			try {
				// GetField is 1-based for the field and 0-based for the repetition. An empty field
				// is created on read, so this does not return null for a missing value.
				ret = (CE)this.GetField(1, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns JueSeLx (角色类型) - creates it if necessary
	///</summary>
	public CE JueSeLx{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(2, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns a single repetition of
	/// JueSeMx (角色明细) - creates it if necessary
	///</summary>
	public CE GetJueSeMx(int rep) {
		CE ret = null;
		try {
			// Asking for a repetition index past the ones that exist is expected to create it
			// rather than fail.
			ret = (CE)this.GetField(3, rep);
			return ret;
		} catch (Exception e) {
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred",e);
		}
	}

	/// <summary>
	/// Returns all repetitions of JueSeMx (角色明细).
	/// </summary>
	public CE[] GetJueSeMx() {
        CE[] ret = null;
        try {
            // This returns only the repetitions that exist, so an empty field gives an empty array
            // instead of null.
            IType[] tmp = this.GetField(3);
            ret = new CE[tmp.Length];
            for (int i = 0; i < ret.Length; i++) {
                ret[i] = (CE)tmp[i];
            }
        } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            // Both catch blocks do the same thing. Either way the original exception is kept as
            // the inner exception.
            throw new System.Exception("An unexpected error ocurred",e);
        } catch(Exception e) {
            HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
	}

	/// <summary>
	/// Returns the number of existing repetitions of JueSeMx
	/// </summary>
	public int JueSeMxRepetitionsUsed { 
		get {
                // The -1 is never returned, because any failure throws before the return.
                int reps = -1;
                try {
                    reps = this.GetTotalFieldRepetitionsUsed(3);
                } catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                } catch(Exception e) {
                    HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }
                return reps;
        }
	}

	///<summary>
	/// Returns ZuoFeiBZ (作废标志) - creates it if necessary
	///</summary>
	public NM ZuoFeiBZ{ 
		get {
                NM ret = null;
                try {
                    // Field 4 is optional, yet reading it still creates an empty NM. Check its
                    // value, not the reference, to see whether it was sent.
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

	///<summary>
	/// Returns XiuGaiRen (修改人) - creates it if necessary
	///</summary>
	public XCN XiuGaiRen{ 
		get{
			XCN ret = null;
			try {
				ret = (XCN)this.GetField(5, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns XiuGaiSJ (修改时间) - creates it if necessary
	///</summary>
	public TS XiuGaiSJ{ 
		get{
			TS ret = null;
			try {
				ret = (TS)this.GetField(6, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}




}
}
