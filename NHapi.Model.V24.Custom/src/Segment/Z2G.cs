/*
 * Defines a custom HL7 v2.4 segment, Z2G, that carries bed data such as the bed ID, area, ward,
 * department, room and bed type. The constructor registers eleven fields with the NHapi base
 * segment, giving each its datatype, required flag, repetition limit and length. The getters then
 * read those fields by their 1-based number and cast them to the registered datatype. The summary
 * list counts fields from 0, so its item 0 is GetField number 1. Each getter logs any failure and
 * rethrows it wrapped in a plain System.Exception, keeping the original as the inner exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment
{
    ///<summary>
    ///Represents the Z2G message segment (床位的信息).<p/>
    ///The fields in this segment are:<ol>
    ///<li>0: ChuangWei (床位ID) <b> required </b> </li>
    ///<li>1: YuanQu (院区)  optional </li>
    ///<li>2: BingQu (病区)  optional </li>
    ///<li>3: KeShi (科室)  optional </li>
    ///<li>4: FangJian (房间)  optional </li>
    ///<li>5: ZuoFeiBiaoZi (作废标志)  optional </li>
    ///<li>6: ShuRuMa (输入码)  optional repeating </li>
    ///<li>7: XiuGaiRen (修改人)  optional </li>
    ///<li>8: XiuGaiShiJian (修改时间)  optional </li>
    ///<li>9: ChuangWeiMC (床位名称)  optional </li>
    ///<li>10: ChuangWeiLX (床位类型)  optional </li>
    ///</ol>
    ///</summary>
    public class Z2G : AbstractSegment
    {
        /// <summary>
        /// Initializes a new instance of the Z2G class
        /// </summary>
        public Z2G() : this(null, null)
        {
        }
        ///<summary>
        /// Initializes a new instance of the Z2G class.
        ///</summary>
        public Z2G(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            // Message is read once and put into each field's constructor-argument array, so every
            // datatype the segment creates is tied to the same message as the segment.
            IMessage message = Message;
            // The add calls must stay in this order. A field's position fixes the 1-based number
            // that GetField uses below, so the first call defines field 1 and the last defines
            // field 11.
            try
            {
                // The arguments are datatype, required flag, maximum repetitions, maximum length,
                // constructor arguments and field name. This bed ID field is the only required
                // one; it allows one repetition of up to 10 characters.
                this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{message}, "床位ID");
                // In the base class a repetition limit of 0 means no limit. Fields 2 to 5 may
                // therefore repeat, even though their getters below only return repetition 0.
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 50, new Object[]{message}, "院区");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 50, new Object[]{message}, "病区");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 50, new Object[]{message}, "科室");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 50, new Object[]{message}, "房间");
                // Field 6 is numeric, with one repetition and a length of one character, so a
                // value such as 1 fits and 10 does not.
                this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "作废标志");
                // Field 7 is the field this class exposes as repeating, through GetShuRuMa and
                // ShuRuMaRepetitionsUsed. It has no repetition limit, and each repetition is a CE
                // of up to 100 characters.
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{message}, "输入码");
                // Fields 8 to 11 each allow a single repetition, as set by the 1 in the third
                // argument.
                this.add(typeof(NHapi.Model.V24.Datatype.XCN), false, 1, 20, new Object[]{message}, "修改人");
                this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{message}, "修改时间");
                this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 255, new Object[]{message}, "床位名称");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{message}, "床位类型");
            }
            catch(HL7Exception e)
            {
                // The error is only logged, so the constructor still completes. Fields added
                // before the failing call stay defined, and a later getter that asks for an
                // undefined field ends up in its own catch blocks.
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
            }
        }
        ///<summary>
        /// Returns ChuangWei (床位ID) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.ST ChuangWei { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try 
               {
                  // GetField takes a 1-based field number and a 0-based repetition, so (1, 0) is
                  // the first repetition of the bed ID. The cast works because field 1 was
                  // registered as ST.
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
               }
               catch(HL7Exception e)
               {
                  // Both catch blocks log and rethrow a plain System.Exception that wraps the
                  // original. Callers therefore never see HL7Exception directly and must look at
                  // InnerException for the cause.
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns YuanQu (院区) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE YuanQu { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try 
               {
                  // Field 2 can hold any number of repetitions, but this property only reaches
                  // repetition 0.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns BingQu (病区) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE BingQu { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try 
               {
                  // Field 3 has no repetition limit, and this property only returns its first
                  // repetition.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(3, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns KeShi (科室) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE KeShi { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try 
               {
                  // Field 4 is read at repetition 0; any later repetitions stay reachable only
                  // through the base segment's own GetField.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(4, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns FangJian (房间) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE FangJian { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try 
               {
                  // Field 5 is read at repetition 0 and cast to the CE type it was registered
                  // with.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(5, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns ZuoFeiBiaoZi (作废标志) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.NM ZuoFeiBiaoZi { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try 
               {
                  // Field 6 is registered as NM, so the cast here must match. Changing the
                  // datatype in the constructor means changing both this property's type and this
                  // cast.
                  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns XiuGaiRen (修改人) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
            get{
               NHapi.Model.V24.Datatype.XCN ret = null;
               try 
               {
                  // This is field 8, not 7. The getters are not listed in field order, and field 7
                  // is the repeating ShuRuMa below.
                  ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        /// <summary>
        /// Returns a repetition of ShuRuMa (输入码) 
        /// which is a repeating field.
        ///
        ///</summary>
        /// <param name="rep"> is the repetition desired (0 to get the first repetition)</param>
        public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
           NHapi.Model.V24.Datatype.CE ret=null;
           try 
           {
              // rep goes straight to GetField, with 0 meaning the first repetition. This method
              // only catches System.Exception, which also covers HL7Exception, so callers get the
              // same wrapped exception as from the other getters.
              ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
           }
           catch(System.Exception e) {
              HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
              throw new System.Exception("An unexpected error ocurred",e);
           }
           return ret;
        }
        /// <summary>
        /// Returns an array containing all repetitions of ShuRuMa (输入码) 
        /// </summary>
        public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() { 
           NHapi.Model.V24.Datatype.CE[] ret=null;
           try 
           {
              // Calling GetField with no repetition index returns the repetitions field 7
              // currently holds. When there are none, the loop never runs and an empty array is
              // returned.
              NHapi.Base.Model.IType[] f = this.GetField(7);
              ret = new NHapi.Model.V24.Datatype.CE[f.Length];
              for (int i=0; i < ret.Length; i++) {
                 // Each element is cast on its own because an IType[] array cannot be converted to
                 // CE[], even when every element is a CE.
                 ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
              }
           }
           catch(HL7Exception e)
           {
              HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
              throw new System.Exception("An unexpected error ocurred",e);
           }catch(System.Exception e) {
              HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
              throw new System.Exception("An unexpected error ocurred",e);
           }
           return ret;
        }
        /// <summary>
        /// Returns the number of repetitions of ShuRuMa (输入码) 
        /// </summary>
        public int ShuRuMaRepetitionsUsed { 
            get{
                // The value -1 is never returned: the call below either assigns a real count or
                // throws.
                int reps = -1;
                try 
                {
                    // The count covers only the repetitions of field 7 that exist now, so it can
                    // be 0 for an empty field.
                    reps = this.GetTotalFieldRepetitionsUsed(7);
                }
                catch (HL7Exception e)
                {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                }catch(System.Exception e) {
                   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                   throw new System.Exception("An unexpected error ocurred",e);
                }
                return reps;
            }
        }
        ///<summary>
        /// Returns XiuGaiShiJian (修改时间) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.TS XiuGaiShiJian { 
            get{
               NHapi.Model.V24.Datatype.TS ret = null;
               try 
               {
                  // Field 9 is a TS timestamp limited to 26 characters and one repetition.
                  ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns ChuangWeiMC (床位名称) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.ST ChuangWeiMC { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try 
               {
                  // Field 10 is an ST of up to 255 characters, the longest limit in this segment.
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(10, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns ChuangWeiLX (床位类型) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE ChuangWeiLX { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try 
               {
                  // Field 11 is the last field registered. A getter asking for a higher field
                  // number would have no definition to read and would fail through these catch
                  // blocks.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(11, 0);
               }
               catch(HL7Exception e)
               {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }catch(System.Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

    }
}
