/*
 * Defines a custom HL7 v2.4 segment, Z5N, with seven single-repetition fields that the constructor
 * registers in the order that numbers them 1 to 7. Besides ST and NM, it uses composite types: two
 * CE coded elements, an XCN person and a TS timestamp. Each property reads repetition 0 of its
 * field through GetField and casts it to the registered type, logging any failure and wrapping it
 * in a System.Exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment{

///<summary>
///Represents an HL7 Z5N message segment.
/// This segment has the following fields:<ol>
///<li>ShouFeiXmTc (收费项目套餐) -- Mandatory</li>
///<li>TaoCangMxXm (套餐明细项目) -- Mandatory</li>
///<li>XiangmuLx (项目类型) -- Mandatory</li>
///<li>ChandiMc (产地名称) </li>
///<li>Shuliang (数量) -- Mandatory</li>
///<li>XiuGaiRen (修改人) </li>
///<li>XiuGaiShiJian (修改时间) </li>
///</ol>
///</summary>
[Serializable]
public class Z5N : AbstractSegment {

    /** 
    * Creates a new Z5N segment
    */
    public Z5N(IGroup parent, IModelClassFactory factory) : base(parent,factory){
       // Message is read once and passed to every add call, so all seven fields are built against
       // the same owning message; the parameterless constructor supplies a null parent.
       IMessage message = Message;
       // An HL7Exception from any add call skips the remaining registrations, leaving the segment
       // with fewer than seven fields.
       try {
          // Fields 1 and 2 are both CE, so their getters return coded elements with components
          // rather than a single string.
          this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "收费项目套餐");
          this.add(typeof(CE), true, 1, 50, new Object[]{ message}, "套餐明细项目");
          this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "项目类型");
          this.add(typeof(ST), false, 1, 1, new Object[]{ message}, "产地名称");
          // Field 5 is required and has a maximum length of 1.
          this.add(typeof(NM), true, 1, 1, new Object[]{ message}, "数量");
          // Field 6 is an XCN composite, so XiuGaiRen returns an object whose components are read
          // separately.
          this.add(typeof(XCN), false, 1, 20, new Object[]{ message}, "修改人");
          this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "修改时间");
       } catch(HL7Exception e){
          // The exception is logged but swallowed, so the constructor still returns. Reading an
          // unregistered field later fails in GetField and is rethrown by the getter as
          // System.Exception.
          HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
    }

    /** 
        * Creates a new Z5N Segment with no parent
        */
    public Z5N() : this(null, null){
    }

    /** 
    * Returns ShouFeiXmTc (收费项目套餐) - creates it if necessary
    */
    public CE ShouFeiXmTc{ 
        // All seven getters use the same pattern: field number n matches the nth add call,
        // repetition 0 is requested, and any error is logged and rethrown as System.Exception with
        // the original as InnerException.
        get{
            CE ret = null;
            try{
                // Field 1 is cast to CE, matching its registration.
                ret = (CE)this.GetField(1, 0);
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
    * Returns TaoCangMxXm (套餐明细项目) - creates it if necessary
    */
    public CE TaoCangMxXm{ 
        get{
            CE ret = null;
            try{
                ret = (CE)this.GetField(2, 0);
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
    * Returns XiangmuLx (项目类型) - creates it if necessary
    */
    public ST XiangmuLx{ 
        get{
            ST ret = null;
            try{
                // Field 3 is the last of the three required fields at the start of the segment.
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
    * Returns ChandiMc (产地名称) - creates it if necessary
    */
    public ST ChandiMc{ 
        get{
            ST ret = null;
            try{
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
    * Returns Shuliang (数量) - creates it if necessary
    */
    public NM Shuliang{ 
        get{
            NM ret = null;
            try{
                // Field 5, the required NM.
                ret = (NM)this.GetField(5, 0);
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
    * Returns XiuGaiRen (修改人) - creates it if necessary
    */
    public XCN XiuGaiRen{ 
        get{
            XCN ret = null;
            try{
                // Field 6 is cast to XCN; a different stored type would raise
                // InvalidCastException, which the general catch wraps.
                ret = (XCN)this.GetField(6, 0);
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
    * Returns XiuGaiShiJian (修改时间) - creates it if necessary
    */
    public TS XiuGaiShiJian{ 
        get{
            TS ret = null;
            try{
                // Field 7 is the last registered field, so it is the highest number GetField
                // accepts for this segment.
                ret = (TS)this.GetField(7, 0);
            }
            catch(HL7Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            catch(Exception e){
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred", e);
            }
            // Reached only when the fetch and the cast both succeeded.
            return ret;
        }
    }




}
}
