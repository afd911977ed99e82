/*
 * Defines a custom HL7 v2.4 segment, Z5M, as an NHapi AbstractSegment with sixteen
 * single-repetition fields: mostly numeric (NM) and string (ST), plus one timestamp (TS). The
 * constructor registers the fields with add, and the order of those calls fixes each field's
 * 1-based number, required flag and maximum length. Each read-only property fetches its field by
 * that number through GetField and casts it to the registered type. No property has a setter, so
 * callers change values through the returned datatype object.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment{

///<summary>
///Represents an HL7 Z5M message segment.
/// This segment has the following fields:<ol>
///<li>YiBaoBxId (医疗保险id) -- Mandatory</li>
///<li>YiBaoZcBh (医保政策编号) -- Mandatory</li>
///<li>YiYuanYlXh (医院医疗序号) -- Mandatory</li>
///<li>RenYuanLbDm (人员类别代码) -- Mandatory</li>
///<li>YiBaoZlDm (医保诊疗代码) </li>
///<li>YiBaoZfBl (医保自负比例) </li>
///<li>ZhenLiaoYpPb (诊疗药品判别（诊疗=2）) </li>
///<li>YiBaoJyHm (医保交易号码) </li>
///<li>MuLuDzRq (目录对照日期) </li>
///<li>MuLuDzGh (目录对照工号) </li>
///<li>DuiZhaoQyRq (对照启用日期) </li>
///<li>DuiZhaoZzRq (对照终止日期) </li>
///<li>YiBaoShJg (医保审核结果) </li>
///<li>DuiZhaoJlXh (对照记录序号) -- Mandatory</li>
///<li>YiYuanDzDm (医院对照代码) </li>
///<li>YuanQuSy (院区使用) </li>
///</ol>
///</summary>
[Serializable]
public class Z5M : AbstractSegment {

    /** 
    * Creates a new Z5M segment
    */
    public Z5M(IGroup parent, IModelClassFactory factory) : base(parent,factory){
       // Message is read once so that every field created below is bound to the same owning
       // message. The no-argument constructor passes a null parent, so its fields belong to no
       // message.
       IMessage message = Message;
       // If any add call throws HL7Exception, control jumps to the catch and the remaining adds
       // are skipped. The segment then keeps only the fields registered before the failure, and
       // the constructor still completes normally.
       try {
          // The arguments are, in order: the field type, whether the field is required, the
          // maximum repetitions (1, so each field holds one value), the maximum length, the
          // arguments used to build the field instance, and the description. This first call
          // becomes field 1, which YiBaoBxId reads.
          this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "医疗保险id");
          this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "医保政策编号");
          this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "医院医疗序号");
          this.add(typeof(ST), true, 1, 20, new Object[]{ message}, "人员类别代码");
          this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医保诊疗代码");
          this.add(typeof(NM), false, 1, 5, new Object[]{ message}, "医保自负比例");
          // Field 7 has a maximum length of 1, so this numeric field allows a single character.
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "诊疗药品判别 诊疗2");
          this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医保交易号码");
          // Field 9 is the only TS in this segment, so MuLuDzRq returns a composite timestamp
          // rather than plain text.
          this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "目录对照日期");
          this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "目录对照工号");
          // Fields 11 and 12 are registered as ST of length 8 rather than TS, so their content is
          // handled as plain text with no timestamp components.
          this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照启用日期");
          this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照终止日期");
          this.add(typeof(NM), false, 1, 2, new Object[]{ message}, "医保审核结果");
          // Field 14 is the last required field, and fields 5 to 13 before it are all optional, so
          // requiredness does not follow position.
          this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "对照记录序号");
          this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医院对照代码");
          // Field 16 is the last field. A new field must be added after this line; inserting one
          // earlier would shift the numbers that the existing properties pass to GetField.
          this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "院区使用");
       } catch(HL7Exception e){
          // The error is only logged, with the runtime type name, and is not rethrown. A later
          // read of a field that was never registered then fails inside GetField and reaches the
          // caller as the wrapped System.Exception thrown by the getters.
          HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
    }

    /** 
        * Creates a new Z5M Segment with no parent
        */
    public Z5M() : this(null, null){
    }

    /** 
    * Returns YiBaoBxId (医疗保险id) - creates it if necessary
    */
    public NM YiBaoBxId{ 
        // Every getter here follows the same pattern: GetField(n, 0) asks for the first repetition
        // of field n, where n is the position of the matching add call in the constructor, and the
        // result is cast to that call's type.
        get{
            NM ret = null;
            try{
                // Field 1, repetition 0; the cast to NM matches typeof(NM) in the first add call.
                ret = (NM)this.GetField(1, 0);
            }
            catch(HL7Exception e){
                // Both catch blocks log and then throw a plain System.Exception that keeps the
                // original as InnerException. Callers therefore cannot catch HL7Exception from
                // this getter and must inspect InnerException to tell the causes apart.
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                // This block also catches an InvalidCastException, which the cast would raise if
                // the object stored at this field number were not an NM.
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            // Reached only when GetField and the cast both completed without throwing.
            return ret;
        }
    }

    /** 
    * Returns YiBaoZcBh (医保政策编号) - creates it if necessary
    */
    public NM YiBaoZcBh{ 
        get{
            NM ret = null;
            try{
                // Field 2, registered as a required NM with maximum length 10, like field 1.
                ret = (NM)this.GetField(2, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiYuanYlXh (医院医疗序号) - creates it if necessary
    */
    public ST YiYuanYlXh{ 
        get{
            ST ret = null;
            try{
                // Field 3 is the first ST field, and the cast to ST must match the typeof(ST)
                // given to its add call.
                ret = (ST)this.GetField(3, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns RenYuanLbDm (人员类别代码) - creates it if necessary
    */
    public ST RenYuanLbDm{ 
        get{
            ST ret = null;
            try{
                // Field 4 is the last of the four required fields at the start of the segment.
                ret = (ST)this.GetField(4, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiBaoZlDm (医保诊疗代码) - creates it if necessary
    */
    public ST YiBaoZlDm{ 
        get{
            ST ret = null;
            try{
                // Field 5 is the first optional field; reading it still returns a field object
                // even when no value was supplied.
                ret = (ST)this.GetField(5, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiBaoZfBl (医保自负比例) - creates it if necessary
    */
    public NM YiBaoZfBl{ 
        get{
            NM ret = null;
            try{
                // Field 6 is an NM with maximum length 5.
                ret = (NM)this.GetField(6, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns ZhenLiaoYpPb (诊疗药品判别（诊疗=2）) - creates it if necessary
    */
    public NM ZhenLiaoYpPb{ 
        get{
            NM ret = null;
            try{
                // Field 7 is the single-character NM registered with length 1.
                ret = (NM)this.GetField(7, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiBaoJyHm (医保交易号码) - creates it if necessary
    */
    public ST YiBaoJyHm{ 
        get{
            ST ret = null;
            try{
                // Field 8, an optional ST with maximum length 50.
                ret = (ST)this.GetField(8, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns MuLuDzRq (目录对照日期) - creates it if necessary
    */
    public TS MuLuDzRq{ 
        get{
            TS ret = null;
            try{
                // Field 9 is cast to TS, matching the only typeof(TS) registration; the caller
                // reads its components instead of a single text value.
                ret = (TS)this.GetField(9, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns MuLuDzGh (目录对照工号) - creates it if necessary
    */
    public ST MuLuDzGh{ 
        get{
            ST ret = null;
            try{
                // Field 10, an optional ST with maximum length 20.
                ret = (ST)this.GetField(10, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns DuiZhaoQyRq (对照启用日期) - creates it if necessary
    */
    public ST DuiZhaoQyRq{ 
        get{
            ST ret = null;
            try{
                // Field 11 comes back as ST, not TS, because that is how it was registered.
                ret = (ST)this.GetField(11, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns DuiZhaoZzRq (对照终止日期) - creates it if necessary
    */
    public ST DuiZhaoZzRq{ 
        get{
            ST ret = null;
            try{
                // Field 12, the second eight-character ST.
                ret = (ST)this.GetField(12, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiBaoShJg (医保审核结果) - creates it if necessary
    */
    public NM YiBaoShJg{ 
        get{
            NM ret = null;
            try{
                // Field 13, an NM with maximum length 2.
                ret = (NM)this.GetField(13, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns DuiZhaoJlXh (对照记录序号) - creates it if necessary
    */
    public NM DuiZhaoJlXh{ 
        get{
            NM ret = null;
            try{
                // Field 14 is required even though it sits after nine optional fields.
                ret = (NM)this.GetField(14, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YiYuanDzDm (医院对照代码) - creates it if necessary
    */
    public ST YiYuanDzDm{ 
        get{
            ST ret = null;
            try{
                // Field 15, an optional ST with maximum length 50.
                ret = (ST)this.GetField(15, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            return ret;
        }
    }

    /** 
    * Returns YuanQuSy (院区使用) - creates it if necessary
    */
    public ST YuanQuSy{ 
        get{
            ST ret = null;
            try{
                // Field 16 is the last registered field; no add call corresponds to a field number
                // above 16.
                ret = (ST)this.GetField(16, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            // As with every getter here, a field object is returned only when no exception was
            // raised.
            return ret;
        }
    }




}
}
