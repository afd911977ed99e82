/*
 * Defines a custom HL7 v2.4 segment, Z9A, on top of NHapi's AbstractSegment, whose field storage
 * all members here read through. The constructor registers fifteen fields in a fixed order, each
 * with a data type, required flag, repetition limit and maximum length. That registration order
 * fixes the 1-based field numbers the accessors pass to GetField. Each accessor fetches one field,
 * usually repetition 0, casts it to the type registered for that position, and turns any failure
 * into a logged System.Exception. Field 10 is the only field with its own repetition accessors.
 */
using System;using NHapi.Base;using NHapi.Base.Model;using NHapi.Base.Log;using NHapi.Base.Parser;using NHapi.Base.Util;using NHapi.Model.V24.Datatype;namespace NHapi.Model.V24.Segment{
///<summary>
///Represents a Z9A segment (成分 (组套) 项目数据). Its fields are:
///<ol>
/// <li>(0) 成分ID(ST)</li>
/// <li>(1) 顺序号(SI)</li>
/// <li>(2) 成分名称(ST)</li>
/// <li>(3) 成分编码(ST)</li>
/// <li>(4) 单位(ST)</li>
/// <li>(5) RH血型(ST)</li>
/// <li>(6) 大类(ST)</li>
/// <li>(7) 门诊使用标志(NM)</li>
/// <li>(8) 住院使用标志(NM)</li>
/// <li>(9) 输入码(CE)</li>
/// <li>(10) 有效期(NM)</li>
/// <li>(11) 作废标志(NM)</li>
/// <li>(12) 对应收费项目(CE)</li>
/// <li>(13) 修改人(XCN)</li>
/// <li>(14) 修改时间(TS)</li>
///</ol>
///</summary>
[Serializable]
public class Z9A : AbstractSegment {
   /**
   * Creates a Z9A (成分 (组套) 项目数据) segment object that belongs to no message.
   */
   public Z9A() : this(null, null) {
   }
   
   /// <summary>
   /// Registers the fields with the base class. Each add call takes the type, a required flag, the
   /// maximum repetitions, the maximum length, constructor arguments for the type and a display
   /// name. The call order assigns field numbers 1 to 15, so inserting, removing or reordering a
   /// call shifts the number of every later field. Each accessor's hard-coded number would then
   /// point at the wrong field, and its cast would fail or return another field's data.
   /// </summary>
   public Z9A(IGroup parent, IModelClassFactory factory) : base(parent, factory){
      // The owning message is read once and passed as the constructor argument for every field
      // type, so each field object is tied to the same message as the segment.
      IMessage message = this.Message;
      {
         try {
// Field 1, ST, required, one repetition, length 10. The summary above numbers fields from 0, so
// summary item (0) is field 1 here and in ChengFenID.
this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "成分ID");
this.add(typeof(SI), false, 1, 6, new Object[]{ message }, "顺序号");
this.add(typeof(ST), true, 1, 100, new Object[]{ message }, "成分名称");
this.add(typeof(ST), false, 1, 10, new Object[]{ message }, "成分编码");
this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "单位");
this.add(typeof(ST), false, 1, 10, new Object[]{ message }, "RH血型");
this.add(typeof(ST), false, 1, 10, new Object[]{ message }, "大类");
this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "门诊使用标志");
this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "住院使用标志");
// Field 10 is the only registration with a repetition limit of 0 rather than 1. That makes it the
// field served by GetShuRuMa(int), GetShuRuMa() and ShuRuMaRepetitionsUsed instead of a
// single-value property.
this.add(typeof(CE), false, 0, 100, new Object[]{ message }, "输入码");
this.add(typeof(NM), false, 1, 4, new Object[]{ message }, "有效期");
this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "作废标志");
// Fields 13, 14 and 15 are flagged required, as are fields 1, 3 and 5. The remaining nine are
// optional.
this.add(typeof(CE), true, 1, 100, new Object[]{ message }, "对应收费项目");
this.add(typeof(XCN), true, 1, 20, new Object[]{ message }, "修改人");
// Field 15 has length 26, the longest limit after the 100-character fields 3, 10 and 13.
this.add(typeof(TS), true, 1, 26, new Object[]{ message }, "修改时间");
         } catch(HL7Exception e) {
            // A registration failure is only logged, not rethrown, so construction still succeeds.
            // Any add calls after the failing one never run, and accessors for those positions
            // will then fail at GetField.
            HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
         }                        
      }
   }

   ///<summary>
   /// Returns 成分ID (ST).<br>
   /// </summary>
   public ST ChengFenID { 
      get{
         ST ret = null;
         try {
            // Reads repetition 0 of field 1. The cast to ST depends on field 1 having been
            // registered as ST in the constructor.
            ret = (ST)this.GetField(1, 0);
         } catch(HL7Exception e) {
            // Both catch blocks log and wrap the error in a plain System.Exception with the
            // original as inner exception. Callers therefore never see HL7Exception from these
            // properties and must inspect InnerException for the cause.
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         // Reached only when GetField succeeded, so the null initial value is replaced by the
         // field object unless GetField itself returned null.
         return ret;
      }
   }

   ///<summary>
   /// Returns 顺序号 (SI).<br>
   /// </summary>
   public SI ShunXuHao { 
      get{
         SI ret = null;
         try {
            // Field 2 is summary item (1), registered as SI. The same offset of one holds for
            // every property: summary item n is read as field n+1.
            ret = (SI)this.GetField(2, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 成分名称 (ST).<br>
   /// </summary>
   public ST ChengFenMC { 
      get{
         ST ret = null;
         try {
            ret = (ST)this.GetField(3, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 成分编码 (ST).<br>
   /// </summary>
   public ST ChengFenBM { 
      get{
         ST ret = null;
         try {
            ret = (ST)this.GetField(4, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 单位 (ST).<br>
   /// </summary>
   public ST DanWei { 
      get{
         ST ret = null;
         try {
            ret = (ST)this.GetField(5, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns RH血型 (ST).<br>
   /// </summary>
   public ST RHXueXing { 
      get{
         ST ret = null;
         try {
            ret = (ST)this.GetField(6, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 大类 (ST).<br>
   /// </summary>
   public ST DaLei { 
      get{
         ST ret = null;
         try {
            ret = (ST)this.GetField(7, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 门诊使用标志 (NM).<br>
   /// </summary>
   public NM MenZhenSYBZ { 
      get{
         NM ret = null;
         try {
            // Field 8 is summary item (7), an NM field with length 1.
            ret = (NM)this.GetField(8, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 住院使用标志 (NM).<br>
   /// </summary>
   public NM ZhuYuanSYBZ { 
      get{
         NM ret = null;
         try {
            ret = (NM)this.GetField(9, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns  a single repetition of 输入码 (CE) - creates it if necessary
   /// <param name="rep"> rep The repetition index (0-indexed)</param>
   ///</summary>
   public CE GetShuRuMa(int rep) { 
      CE ret = null;
      try {
         // Returns the requested repetition of field 10 with a caller-chosen 0-based index. For
         // example, rep 2 asks for the third repetition. Per the summary above, a repetition not
         // yet present is created.
         ret = (CE)this.GetField(10, rep);
      }
      catch (Exception e) {
         // Only one catch is needed here because catching Exception also covers HL7Exception. The
         // outcome is the same log-and-wrap as the properties.
         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
         throw new System.Exception("An unexpected error ocurred",e);
      }
      return ret;
   }

   ///<summary>
   /// Returns all repetitions of 输入码 (CE).
   ///</summary>
   public CE[] GetShuRuMa() {
      CE[] ret = null;
      try {
         // Gets all repetitions currently held for field 10 as an IType array.
         IType[] field = this.GetField(10);
         // The typed array is sized from the returned array, so if no repetitions exist the method
         // returns an empty CE array rather than null.
         ret = new CE[field.Length];
         for (int i = 0; i < ret.Length; i++) {
            // Each element is cast individually because the base class returns the general IType.
            // This works because field 10 was registered as CE.
            ret[i] = (CE)field[i];
         }
      } catch(HL7Exception e){
         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
         throw new System.Exception("An unexpected error ocurred",e);
      }catch (Exception e) {
         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
         throw new System.Exception("An unexpected error ocurred",e);
      }
      return ret;
   }


   ///<summary>
   /// Returns the total number of repetitions of
   /// 输入码 (CE)
   ///</summary>
   public int ShuRuMaRepetitionsUsed { 
      get {
         // The -1 is only an initial value. The property either returns the base class count or
         // throws, so callers never receive -1.
         int reps = -1;
         try {
            // Counts repetitions of field 10 actually in use. For example, after GetShuRuMa(0) and
            // GetShuRuMa(1) have created two repetitions, the count would be 2.
            reps = this.GetTotalFieldRepetitionsUsed(10);
         } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return reps;    
      }
   }

   ///<summary>
   /// Returns 有效期 (NM).<br>
   /// </summary>
   public NM YouXiaoQi { 
      get{
         NM ret = null;
         try {
            // Field 11 is summary item (10), an NM field with length 4. It is read after the
            // repeating field 10, so the numbering continues past it without a gap.
            ret = (NM)this.GetField(11, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 作废标志 (NM).<br>
   /// </summary>
   public NM ZuoFeiBZ { 
      get{
         NM ret = null;
         try {
            ret = (NM)this.GetField(12, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 对应收费项目 (CE).<br>
   /// </summary>
   public CE ShouFeiXM { 
      get{
         CE ret = null;
         try {
            // Field 13 is summary item (12), the required CE field. Only repetition 0 is read
            // because it was registered with a limit of one.
            ret = (CE)this.GetField(13, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 修改人 (XCN).<br>
   /// </summary>
   public XCN XiuGaiRen { 
      get{
         XCN ret = null;
         try {
            // Field 14, registered as XCN with length 20, is read at repetition 0.
            ret = (XCN)this.GetField(14, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }

   ///<summary>
   /// Returns 修改时间 (TS).<br>
   /// </summary>
   public TS XiuGaiSJ { 
      get{
         TS ret = null;
         try {
            // Field 15 is the last registered position. Adding a field must use number 16, with a
            // matching add call placed after the current last one.
            ret = (TS)this.GetField(15, 0);
         } catch(HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
         }
         return ret;
      }
   }



}
}
