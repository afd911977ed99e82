/*
 * Declares a custom HL7 v2.4 segment of twelve fields for a 账簿类别 record and gives typed getters
 * over them. The constructor registers each field with the base AbstractSegment in turn, and that
 * order fixes the 1-based field numbers the getters later pass to GetField. Every getter asks the
 * base class for the field, casts it to the type declared at that position, and turns any failure
 * into a logged System.Exception that carries the original as its inner exception. Only 输入码 (field
 * 7) has array and count accessors; each other getter reads repetition 0 of its field.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Segment;

namespace NHapi.Model.V24.Segment{

///<summary>
///Representation of the HL7 Segment Z3J. This segment has the following fields:<ol>
///<li>Z3J-1: ZHANGBULB.ZHANGBULBID (账簿类别ID) </li>
///<li>Z3J-2: ZHANGBULB.ZHANGBULBMC (账簿类别名称) </li>
///<li>Z3J-3: ZHANGBULB.ZUOFEIBZ (作废标志) </li>
///<li>Z3J-4: ZHANGBULB.SHUNXUHAO (顺序号) </li>
///<li>Z3J-5: ZHANGBULB.MENZHENSY (门诊使用标志) </li>
///<li>Z3J-6: ZHANGBULB.ZHUYUANSY (住院适用标志) </li>
///<li>Z3J-7: ZHANGBULB.SHURUMA (输入码) </li>
///<li>Z3J-8: ZHANGBULB.XIUGAIREN (修改人) </li>
///<li>Z3J-9: ZHANGBULB.XIUGAISJ (修改时间) </li>
///<li>Z3J-10: ZHANGBULB.SHIYONGFW (适用范围) </li>
///<li>Z3J-11: ZHANGBULB.XITONGBZ (系统标志) </li>
///<li>Z3J-12: ZHANGBULB.YAOPINLX (药品类型) </li>
///</ol>
///</summary>
public class Z3J : AbstractSegment {
	/// <summary>
	/// Looked up from HapiLogFactory on every access rather than stored, keyed by the runtime type
	/// so a subclass would log under its own name.
	/// </summary>
	private IHapiLog log {
		get { return HapiLogFactory.GetHapiLog(this.GetType()); }
	}
	/// <summary>
	/// Passing a null parent and factory gives a segment with no message; the other
	/// constructor declares the fields.
	/// </summary>
	public Z3J() : this(null, null) {
	}

	public Z3J(IGroup parent, IModelClassFactory factory)
		: base(parent, factory) {
			// Taken from the base class after its constructor has run, and handed to every field
			// datatype built below.
			IMessage message = Message;
		try {
			// Each add call appends the next field. Its arguments are the datatype, whether the
			// field is required, the maximum repetitions (0 meaning no limit, used for 顺序号 and
			// 输入码), the maximum length, the datatype's constructor arguments and the field name.
			// Because position sets the number, inserting or reordering a call shifts the indexes
			// every getter uses. For example, moving 输入码 up one place would make GetField(7, rep)
			// return the NM 住院适用标志, and the CE cast would then fail.
			this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "账簿类别ID");
			this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "账簿类别名称");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
			this.add(typeof(SI), false, 0, 6, new Object[]{ message}, "顺序号");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院适用标志");
			this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
			this.add(typeof(CE), false, 1, 20, new Object[]{ message}, "适用范围");
			// The IS datatype gets a second constructor argument, 1, passed after the message as
			// its table number.
			this.add(typeof(IS), false, 1, 1, new Object[]{ message, 1 }, "系统标志");
			// Required and declared last, so it becomes field 12, which YaoPinLx reads with
			// GetField(12, 0).
			this.add(typeof(NM), true, 1, 1, new Object[]{ message}, "药品类型");
		} catch(HL7Exception e) {
			// The exception is logged but not rethrown, so the segment is still created. Any add
			// calls after the failing one are skipped, and getters for those later field numbers
			// then throw.
			log.Error("Can't instantiate " + this.GetType().Name, e);
		}
	}
	
	/// <summary>
	/// The first catch handles HL7Exception from the base class. The second catches everything
	/// else, including the InvalidCastException raised when the stored field is not of the expected
	/// type. Both log and rethrow wrapped, so callers only ever see System.Exception.
	/// </summary>
	public IS XiTongBz {
		get{
			IS ret = null;
			try {
				ret = (IS)this.GetField(11, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public CE ShiYongFw {
		get{
			CE ret = null;
			try {
				ret = (CE)this.GetField(10, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public TS XiuGaiSj {
		get{
			TS ret = null;
			try {
				ret = (TS)this.GetField(9, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public XCN XiuGaiRen {
		get{
			XCN ret = null;
			try {
				ret = (XCN)this.GetField(8, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	/// <summary>
	/// Returns a specific repetition of
	/// ZHANGBULB.SHURUMA (输入码) - creates it if necessary 
	/// </summary>
	/// <param name="rep"> The repetition index (0-indexed)</param>
	public CE GetShuRuMa(int rep) { 
		CE ret = null;
		try {
			// A single catch of Exception also covers HL7Exception, so the result matches the
			// two-catch getters. Rep 0 is the first repetition.
			ret = (CE)this.GetField(7, rep);
		}catch(Exception e){
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}

	
	/// <summary>
	/// Returns
	/// all repetitions of ZHANGBULB.SHURUMA (输入码) .
	/// </summary>
	public CE[] GetShuRuMa() {
		CE[] ret = null;
		try {
			// GetField without a repetition index returns only the repetitions already present, so
			// unlike GetShuRuMa(int) this creates none. When none are present the loop body never
			// runs and an empty array is returned.
			IType[] t = this.GetField(7);
			ret = new CE[t.Length];
			for(int i = 0; i < ret.Length; i++) {
				// Each element is cast on its own, so a wrong-typed repetition raises
				// InvalidCastException, which is caught and wrapped below.
				ret[i] = (CE)t[i];
			}
		} catch(HL7Exception e) {
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		} catch (System.Exception e) {
			log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}
	
	/// <summary>
	/// Returns
	/// a count of the current number of repetitions of ZHANGBULB.SHURUMA (输入码) 
	/// </summary>
	public int ShuRuMaRepetitionsUsed {
		get{
			// The -1 start value is never returned: the call either yields the count or throws,
			// and both catches rethrow.
			int reps = -1;
			try {
				reps = this.GetTotalFieldRepetitionsUsed(7);
			} catch (HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
				return reps;
		}
	}
	
	public NM ZhuYuanSy {
		get{
			NM ret = null;
			try {
				// Fields 6 and 5 are both NM of length 1, and their getters differ only in the
				// index. Swapping the two indexes would therefore pass every cast and go
				// unnoticed.
				ret = (NM)this.GetField(6, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public NM MenZhenSy {
		get{
			NM ret = null;
			try {
				ret = (NM)this.GetField(5, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public SI ShunXuHao {
		get{
			SI ret = null;
			try {
				// 顺序号 was declared with no repetition limit, yet this getter reads only repetition
				// 0, and no accessor here reaches the others.
				ret = (SI)this.GetField(4, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public NM ZuoFeiBz {
		get{
			NM ret = null;
			try {
				ret = (NM)this.GetField(3, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public ST ZhangBuLbMc {
		get{
			ST ret = null;
			try {
				ret = (ST)this.GetField(2, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public ST ZhangBuLbId {
		get{
			ST ret = null;
			try {
				// Field 1 is declared required, but the getter does not check this. It returns the
				// field object whether or not it holds a value.
				ret = (ST)this.GetField(1, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	
	public NM YaoPinLx {
		get{
			NM ret = null;
			try {
				// Placed after ZhangBuLbId although it reads field 12. Only the index passed
				// matters, not where the getter sits in the class.
				ret = (NM)this.GetField(12, 0);
			} catch(HL7Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
				log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
}
}
