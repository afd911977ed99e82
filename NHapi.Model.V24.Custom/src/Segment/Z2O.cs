using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{

///<summary>
/// Represents the Z2O message segment (授权用户角色维护). This segment has the following fields:<br/>
/// <ul>
///     <li>YongHuXx (用户信息) <b> </b></li>
///     <li>XiTongXx (系统信息) <b> </b></li>
///     <li>JueSeLx (角色类型) <b> </b></li>
///     <li>JueSeMx (角色明细) <b> </b></li>
///     <li>ZuoFeiBZ (作废标志) <b>optional </b></li>
///     <li>XiuGaiRen (修改人) <b></b></li>
///     <li>XiuGaiSJ (修改时间) <b></b></li>
/// </ul>
///</summary>
[Serializable]
public class Z2O : AbstractSegment {

	///<summary>
	/// Creates a new Z2O segment
	///</summary>
    public Z2O() : 
        this(null, null){
    }

    /// <summary>
	/// Creates a new Z2O Segment with custom IModelClassFactory.
	/// </summary>
	public Z2O(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		// This has the same layout as Z2N plus a leading user field, so every shared field sits
		// one position later; for example field 2 here matches field 1 in Z2N.
		IMessage message = Message;
		try {
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "用户信息");
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "系统信息");
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "角色类型");
			// Unlike in Z2N, this field is added with max repetitions 1, so it has a single-value
			// property instead of indexed accessors.
			this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "角色明细");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
		} catch(HL7Exception e) {
			// The error is only logged, not rethrown, so the segment may be left with fewer than
			// seven fields, and getters past the failed one would throw.
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		}
    }

	///<summary>
	/// Returns YongHuXx (用户信息) - creates it if necessary
	///</summary>
	public CE YongHuXx{ 
		get{
			CE ret = null;
			try {
				// The index must match the add order above: 1 is the first add.
				ret = (CE)this.GetField(1, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns XiTongXx (系统信息) - creates it if necessary
	///</summary>
	public CE XiTongXx{ 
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
	/// Returns JueSeLx (角色类型) - creates it if necessary
	///</summary>
	public CE JueSeLx{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(3, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns JueSeMx (角色明细) - creates it if necessary
	///</summary>
	public CE JueSeMx{ 
		get{
			CE ret = null;
			try {
				// Field 4 is the single-occurrence CE added fourth in the constructor.
				ret = (CE)this.GetField(4, 0);
				return ret;
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	///<summary>
	/// Returns ZuoFeiBZ (作废标志) - creates it if necessary
	///</summary>
	public NM ZuoFeiBZ{ 
		get {
                NM ret = null;
                try {
                    // Optional field 5 is still created empty when it is read, so the result is
                    // never null on success.
                    ret = (NM)this.GetField(5, 0);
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
                    // Field 6 follows the optional flag; the required max length of 20 comes from
                    // the add call.
                    ret = (XCN)this.GetField(6, 0);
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
                    // Field 7 is the last one added; any index above 7 would fail and be rethrown
                    // below.
                    ret = (TS)this.GetField(7, 0);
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
