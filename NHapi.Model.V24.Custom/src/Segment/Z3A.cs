/*
 * Defines a twelve-field HL7 v2.4 segment on NHapi's AbstractSegment. The constructor registers
 * each field's datatype, required flag, repetition limit and length in order. Fields 1 to 11 each
 * have a single-value property that reads repetition 0. Field 12 may repeat, so it has an indexed
 * getter, an array getter and a count of repetitions in use. Every accessor finds its field by the
 * position set in the constructor, so the add order and the numbers passed to GetField must stay
 * in step.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{
///<summary>
/// Represents the Z3A message segment (Z3A). This segment has the following fields:<ol>
///<li> Z3A-1: YAO_PIN_ID (药品ID) </li>
///<li> Z3A-2: YAO_PIN_MC (药品名称) </li>
///<li> Z3A-3: SHOU_FEI_XM (收费项目) </li>
///<li> Z3A-4: YAO_PIN_FL (药品分类) </li>
///<li> Z3A-5: YAO_PIN_LX (药品类型) </li>
///<li> Z3A-6: DU_LI_FL (毒理分类) </li>
///<li> Z3A-7: JIA_ZHI_FL (价值分类) </li>
///<li> Z3A-8: BIAO_ZHUN_BM (标准编码) </li>
///<li> Z3A-9: XIU_GAI_REN (修改人) </li>
///<li> Z3A-10: XIU_GAI_SJ (修改时间) </li>
///<li> Z3A-11: ZUO_FEI_BZ (作废标志) </li>
///<li> Z3A-12: SHU_RU_MA (输入码) </li>
///</ol>
///</summary>
[Serializable]
public class Z3A : AbstractSegment {
	/** 
	* Creates a new Z3A segment
	*/ 
	public Z3A() : this(null, null){
	}

	/// <summary>
	/// Field numbers follow the add order, starting at 1. For example, the fifth call below
	/// registers NM, which is why YaoPinLx casts field 5 to NM.
	/// </summary>
	public Z3A(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		IMessage message = this.Message;
		try {
			this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "药品ID");
			this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "药品名称");
			this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "收费项目");
			this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "药品分类");
			// NM with a maximum length of 1 gives a one-character numeric field; the same
			// definition is used for field 11.
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "药品类型");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message}, "毒理分类");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message}, "价值分类");
			this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "标准编码");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
			// In NHapi a repetition limit of 0 means no limit. This is why field 12 gets indexed
			// and array accessors instead of a single property.
			this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
		} catch(HL7Exception e){
			// A failed add is only logged, and the constructor returns normally. The failing field
			// and every later one stay undefined, so reading them would throw.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		}
	}

	public ST YaoPinId{ 
		get{
			ST ret = null;
			try {
				// Reads the first repetition. Fields 1 to 11 allow only one, so index 0 is the
				// only valid one for these properties.
				ret = (ST)this.GetField(1, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public ST YaoPinMc{ 
		get{
			ST ret = null;
			try {
				ret = (ST)this.GetField(2, 0);
				// Field 2 is optional, but GetField still returns an object for it, which is empty
				// when the message has no value there.
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public CE ShouFeiXm{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(3, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public CE YaoPinFl{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(4, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public NM YaoPinLx{ 
		get{
			NM ret = null;
			try {
				ret = (NM)this.GetField(5, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public CE DuLiFl{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(6, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public CE JiaZhiFl{ 
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(7, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public ST BiaoZhunBm{ 
		get{
			ST ret = null;
			try {
				ret = (ST)this.GetField(8, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public XCN XiuGaiRen{ 
		get{
			XCN ret = null;
			try {
				ret = (XCN)this.GetField(9, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public TS XiuGaiSj{ 
		get{
			TS ret = null;
			try {
				// XiuGaiSj and XiuGaiRen share names with Z2F's properties but sit at different
				// positions here (10 and 9 instead of 5 and 4). Each is tied to its own segment's
				// add order.
				ret = (TS)this.GetField(10, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	public NM ZuoFeiBz{ 
		get{
			NM ret = null;
			try {
				// ZuoFeiBz reads field 11, the second one-character NM field registered above.
				ret = (NM)this.GetField(11, 0);
				return ret;
			}
			catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
			catch(Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	}

	/// <summary>
	/// Returns
	/// SHU_RU_MA (输入码) - creates it if necessary
	/// </summary>
	public CE GetShuRuMa(int rep) { 
		// The rep argument is zero-based. Asking for an index equal to the current count adds a
		// new empty repetition. For example, with 2 repetitions present, rep 2 creates a third
		// one, while rep 3 makes GetField throw, and that error is wrapped below.
		CE ret = null;
		try {
			ret = (CE)this.GetField(12, rep);
		} catch (Exception e) {
			// This single catch also covers HL7Exception, so its result matches the two-block
			// getters: the failure is logged and wrapped in System.Exception.
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
		}
		return ret;
	}

	/// <summary>
	/// Returns all repetitions of SHU_RU_MA (输入码) 
	/// </summary>
	public CE[] GetShuRuMa() {
	    CE[] ret = null;
	    try {
	        // Without a repetition index, GetField returns only the repetitions already present
	        // and creates none. A field with no occurrences gives an empty array, not null.
	        IType[] field = this.GetField(12);
	        ret = new CE[field.Length];
	        for (int i = 0; i < ret.Length; i++) {
	            // Each element is cast on its own because GetField returns IType. An element of
	            // another type would raise InvalidCastException, which the second catch wraps.
	            ret[i] = (CE)field[i];
	        }
	    } catch (HL7Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
	    } catch (Exception e){
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
		}
	    // The result is never null here, because every failure path throws before reaching this
	    // return.
	    return ret;
	}

	/// <summary>
	/// Returns count of current repetitions that are populated. Because of the way HL7
	/// messages are defined, the actual number of repetitions might actually be larger than
	/// this number, but because rep may be unpopulated, this number may be the better number to use
	/// when itterating throug repetitions.
	/// </summary>
	public int ShuRuMaRepetitionsUsed {
		get {
			try {
		        // This count serves as the exclusive upper bound for the rep argument of
		        // GetShuRuMa(int) when reading repetitions without creating new ones. For example,
		        // a count of 3 allows indices 0, 1 and 2.
		        return this.GetTotalFieldRepetitionsUsed(12);
			} catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            	throw new System.Exception("An unexpected error ocurred",e);
			}
		}
	 }
}
}
