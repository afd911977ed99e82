using System;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment
{
	///<summary>
	/// Represents an HL7 Z3G message segment.
	/// This segment has the following fields:<ol>
	///<li> Z3G-1: PinCiId
	///</li>
	///<li> Z3G-2: PinCiMc
	///</li>
	///<li> Z3G-3: XianShiMc
	///</li>
	///<li> Z3G-4: YiRiCs
	///</li>
	///<li> Z3G-5: ZhouQi
	///</li>
	///<li> Z3G-6: ZhouQiCs
	///</li>
	///<li> Z3G-7: JiaGeTs
	///</li>
	///<li> Z3G-8: XingQiBz
	///</li>
	///<li> Z3G-9: ZhiXingRq
	///</li>
	///<li> Z3G-10: ZhiXingSjd
	///</li>
	///<li> Z3G-11: ZuoFeiBz
	///</li>
	///<li> Z3G-12: ShunXuHao
	///</li>
	///<li> Z3G-13: MenZhenSyBz
	///</li>
	///<li> Z3G-14: ZhuYuanSyBz
	///</li>
	///<li> Z3G-15: ShuRuMa
	///</li>
	///<li> Z3G-16: PinCiLx
	///</li>
	///<li> Z3G-17: XiuGaiRen
	///</li>
	///<li> Z3G-18: XiuGaiShiJian
	///</li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z3G : AbstractSegment {
		
		///<summary> 
		/// Creates a new Z3G Segment object without a parent group.
		///</summary>
		public Z3G() : this(null, null) {
		}
		///<summary> 
		/// Creates a new Z3G Segment object that belongs to the given 
		/// message.
		///</summary>
		public Z3G(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // Every field is created with the owning message as its constructor argument. With the
		   // parameterless constructor, that message is null.
		   IMessage message = Message;
		   try {
				// Each add call registers the next field number, so the order here fixes Z3G-1
				// through Z3G-18 and must stay in step with the GetField numbers in the accessors
				// below. The arguments are the type, whether the field is required, the maximum
				// repetitions, the maximum length, the constructor arguments and the description.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "用药频次ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "用药频次名称");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ message}, "显示名称");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 4, new Object[]{ message}, "一日次数");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 4, new Object[]{ message}, "周期");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 4, new Object[]{ message}, "周期内次数");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 4, new Object[]{ message}, "间隔天数");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "星期标志");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 0, 50, new Object[]{ message}, "执行日期");
				this.add(typeof(NHapi.Model.V24.Datatype.TM), false, 0, 5, new Object[]{ message}, "执行时间点");
				// 作废标志 is required and one character long, as are the 门诊 and 住院 flags that follow,
				// so these flags are held as single-digit numbers.
				this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message}, "作废标志");
				this.add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new Object[]{ message}, "顺序号");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "住院使用标志");
				// Maximum repetitions of 0 lets 输入码 repeat without limit, as 执行日期 and 执行时间点 do;
				// every other field here allows at most one.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "频次类型");
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), false, 1, 20, new Object[]{ message}, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "修改时间");
			} catch(HL7Exception e){
				// The exception is logged and not rethrown, so a failed add leaves the segment
				// built only up to that field. Later GetField calls for the missing field numbers
				// then fail inside the accessors.
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
			}
		}
		
		/// <summary>
		/// Returns
		/// Z3G-1: "用药频次ID" - getter for PinCiId
		/// </summary>
		public NHapi.Model.V24.Datatype.ST PinCiId { 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      // Repetition 0 is requested, so the getter returns the field's first instance
			      // and never a list. Reading it can create an empty instance when the field is
			      // absent.
			      ret = (NHapi.Model.V24.Datatype.ST)GetField(1, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      // Both catch blocks log the failure and wrap it in a plain System.Exception.
			      // Callers see one exception type whether the field number was unknown or the
			      // cast to the declared type failed.
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-2: "用药频次名称" - getter for PinCiMc
		/// </summary>
		public NHapi.Model.V24.Datatype.ST PinCiMc { 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)GetField(2, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-3: "显示名称" - getter for XianShiMc
		/// </summary>
		public NHapi.Model.V24.Datatype.ST XianShiMc { 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.ST)GetField(3, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-4: "一日次数" - getter for YiRiCs
		/// </summary>
		public NHapi.Model.V24.Datatype.NM YiRiCs { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(4, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-5: "周期" - getter for ZhouQi
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZhouQi { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(5, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-6: "周期内次数" - getter for ZhouQiCs
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZhouQiCs { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(6, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-7: "间隔天数" - getter for JiaGeTs
		/// </summary>
		public NHapi.Model.V24.Datatype.NM JiaGeTs { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(7, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-8: "星期标志" - getter for XingQiBz
		/// </summary>
		public NHapi.Model.V24.Datatype.NM XingQiBz { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(8, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-11: "作废标志" - getter for ZuoFeiBz
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZuoFeiBz { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      // Field numbers jump from 8 to 11 here because the repeating fields 9, 10 and 15
			      // get their own indexed accessors further down.
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(11, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-12: "顺序号" - getter for ShunXuHao
		/// </summary>
		public NHapi.Model.V24.Datatype.SI ShunXuHao { 
			get{
			   NHapi.Model.V24.Datatype.SI ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.SI)GetField(12, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-13: "门诊使用标志" - getter for MenZhenSyBz
		/// </summary>
		public NHapi.Model.V24.Datatype.NM MenZhenSyBz { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(13, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-14: "住院使用标志" - getter for ZhuYuanSyBz
		/// </summary>
		public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(14, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-9: "执行日期" - getter for ZhiXingRq
		/// </summary>
		public NHapi.Model.V24.Datatype.NM GetZhiXingRq(int rep) { 
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
				// Unlike the single-value getters, this has one catch for every exception type, so
				// an out-of-range rep is wrapped the same way as a cast failure.
				ret = (NHapi.Model.V24.Datatype.NM)this.GetField(9, rep);
			} catch (Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	
		/// <summary>
		/// Returns all repetitions of 执行日期 (Z3G-9).
		/// </summary>
		public NHapi.Model.V24.Datatype.NM[] GetZhiXingRq() {
		   	NHapi.Model.V24.Datatype.NM[] ret = null;
		   	try {
		   	   // GetField without a rep returns only the repetitions that exist, so the array can
		   	   // be empty but is never null on a normal return.
		   	   IType[] f = this.GetField(9);
		   	   ret = new NHapi.Model.V24.Datatype.NM[f.Length];
		   	   for(int i= 0; i < ret.Length; i++) {
		   	   	   // Each element is cast one at a time; a single mismatched repetition makes the
		   	   	   // whole call throw and no partial array is returned.
		   	   	   ret[i] = (NHapi.Model.V24.Datatype.NM)f[i];
		   	   }
		   	} catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		   	   throw new System.Exception("An unexpected error ocurred",e);
		   	}
		   	return ret;
		}

		/// <summary>
		/// Returns a count of the current number of repetitions of 执行日期 (Z3G-9).
		/// It will be equal to the number of times GetZhiXingRq() returns a non-null value.
		/// </summary>
		public int ZhiXingRqRepetitionsUsed {
		   get{
		       // The starting value of -1 is never returned, because every failure path rethrows.
		       int reps = -1;
		       try {
		          // This counts the repetitions present now. For example, after GetZhiXingRq(0)
		          // and GetZhiXingRq(1) have created two instances, it returns 2.
		          reps = this.GetTotalFieldRepetitionsUsed(9);
		       } catch (HL7Exception e){
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		          throw new System.Exception("An unexpected error ocurred", e);
		       }
		       return reps;
		   }
		}




		/// <summary>
		/// Returns
		/// Z3G-10: "执行时间点" - getter for ZhiXingSjd
		/// </summary>
		public NHapi.Model.V24.Datatype.TM GetZhiXingSjd(int rep) { 
			NHapi.Model.V24.Datatype.TM ret = null;
			try {
				// The rep index follows the same rules as GetZhiXingRq(int): 0 is the first
				// instance, and it is wrapped in System.Exception on failure.
				ret = (NHapi.Model.V24.Datatype.TM)this.GetField(10, rep);
			} catch (Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	
		/// <summary>
		/// Returns all repetitions of 执行时间点 (Z3G-10).
		/// </summary>
		public NHapi.Model.V24.Datatype.TM[] GetZhiXingSjd() {
		   	NHapi.Model.V24.Datatype.TM[] ret = null;
		   	try {
		   	   // The array length equals ZhiXingSjdRepetitionsUsed at the time of the call.
		   	   IType[] f = this.GetField(10);
		   	   ret = new NHapi.Model.V24.Datatype.TM[f.Length];
		   	   for(int i= 0; i < ret.Length; i++) {
		   	   	   ret[i] = (NHapi.Model.V24.Datatype.TM)f[i];
		   	   }
		   	} catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		   	   throw new System.Exception("An unexpected error ocurred",e);
		   	}
		   	return ret;
		}

		/// <summary>
		/// Returns a count of the current number of repetitions of 执行时间点 (Z3G-10).
		/// It will be equal to the number of times GetZhiXingSjd() returns a non-null value.
		/// </summary>
		public int ZhiXingSjdRepetitionsUsed {
		   get{
		       int reps = -1;
		       try {
		          reps = this.GetTotalFieldRepetitionsUsed(10);
		       } catch (HL7Exception e){
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		          throw new System.Exception("An unexpected error ocurred", e);
		       }
		       return reps;
		   }
		}




		/// <summary>
		/// Returns
		/// Z3G-15: "输入码" - getter for ShuRuMa
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				// 输入码 is registered as unbounded, so any non-negative rep up to the
				// current count is accepted by the registration.
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(15, rep);
			} catch (Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}
	
		/// <summary>
		/// Returns all repetitions of 输入码 (Z3G-15).
		/// </summary>
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
		   	NHapi.Model.V24.Datatype.CE[] ret = null;
		   	try {
		   	   // If there are three 输入码 repetitions, this returns a CE array of length 3 in
		   	   // message order.
		   	   IType[] f = this.GetField(15);
		   	   ret = new NHapi.Model.V24.Datatype.CE[f.Length];
		   	   for(int i= 0; i < ret.Length; i++) {
		   	   	   ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
		   	   }
		   	} catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			} catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		   	   throw new System.Exception("An unexpected error ocurred",e);
		   	}
		   	return ret;
		}

		/// <summary>
		/// Returns a count of the current number of repetitions of 输入码 (Z3G-15).
		/// It will be equal to the number of times GetShuRuMa() returns a non-null value.
		/// </summary>
		public int ShuRuMaRepetitionsUsed {
		   get{
		       int reps = -1;
		       try {
		          // This counts only repetitions already present, not the limit set in the
		          // constructor.
		          reps = this.GetTotalFieldRepetitionsUsed(15);
		       } catch (HL7Exception e){
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch (System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
		          throw new System.Exception("An unexpected error ocurred", e);
		       }
		       return reps;
		   }
		}




		/// <summary>
		/// Returns
		/// Z3G-16: "频次类型" - getter for PinCiLx
		/// </summary>
		public NHapi.Model.V24.Datatype.NM PinCiLx { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
			      // 频次类型 is registered with length 1, so it is held as a single-digit number.
			      ret = (NHapi.Model.V24.Datatype.NM)GetField(16, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-17: "修改人" - getter for XiuGaiRen
		/// </summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get{
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
			      // XCN is a composite type. The returned object holds components, and callers
			      // read the person's identifier and name from those.
			      ret = (NHapi.Model.V24.Datatype.XCN)GetField(17, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}
		/// <summary>
		/// Returns
		/// Z3G-18: "修改时间" - getter for XiuGaiShiJian
		/// </summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiShiJian { 
			get{
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
			      // The TS value is returned as the composite type, with no conversion to a .NET
			      // DateTime here.
			      ret = (NHapi.Model.V24.Datatype.TS)GetField(18, 0);
			   } catch(HL7Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   } catch(System.Exception e) {
			   	  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			      throw new System.Exception("An unexpected error ocurred", e);
			   }
			    return ret;
	    	} 
		}




	}
}
