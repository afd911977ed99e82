/*
 * Defines an HL7 v2.4 segment type, Z4A, on top of NHapi's AbstractSegment. The two-argument
 * constructor registers 25 fields in a fixed order. Each field gets a datatype, a required flag, a
 * repetition limit, a maximum length and a description, and the base class stores the values. The
 * typed properties and methods read those fields back by 1-based position through GetField and
 * cast the generic IType to the datatype registered at that position. Position is the only link
 * between registration and access, so the order of the add calls and the numbers passed to
 * GetField must stay in step. Field 15 is the only field registered as repeating; every other
 * accessor reads repetition 0, and all accessors log failures and rethrow them wrapped in
 * System.Exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment
{
    ///<summary>
    /// Represents a Z4A message segment (Diagnosis).
    /// This segment has the following fields:<ol>
    /// <li>JiBingId (疾病ID) </li>
    /// <li>JiBingMc (疾病名称) </li>
    /// <li>JiBingBm (级别别名) </li>
    /// <li>JiCi (级次) </li>
    /// <li>MoJiBz (末级标志) </li>
    /// <li>FuLeiJb (父类疾病) </li>
    /// <li>ICD9 (ICD9码) </li>
    /// <li>ICD10 (ICD10码) </li>
    /// <li>ShiYongFw (适用范围) </li>
    /// <li>ZhuMingBz (主名标志) </li>
    /// <li>ZhongYiZdBz (中医诊断标志) </li>
    /// <li>MenZhenSyBz (门诊使用标志) </li>
    /// <li>ZhuYuanSyBz (住院使用标志) </li>
    /// <li>ZuoFeiBz (作废标志) </li>
    /// <li>ShuRuMa (输入码) </li>
    /// <li>XiuGaiRen (修改人) </li>
    /// <li>XiuGaiSJ (修改时间) </li>
    /// <li>TongJiBm (统计码) </li>
    /// <li>JiBingFl (疾病分类) </li>
    /// <li>YingWenMing (英文名) </li>
    /// <li>JiBingSx (疾病属性) </li>
    /// <li>AiZhengZl (癌症种类) </li>
    /// <li>HuZhaoJb (护照级别) </li>
    /// <li>BaoKaLX1 (报卡类型) </li>
    /// <li>ZhongYiJBFL (中医疾病分类) </li>
    ///</ol>
    ///</summary>
	[Serializable]
    public class Z4A : AbstractSegment 
    {
        /// <summary>
        /// This constructor passes no parent and no factory to the two-argument constructor, so an
        /// instance built this way has fields 1 to 25 that belong to no message.
        /// </summary>
        public Z4A() : base((IGroup)null, (IModelClassFactory)null) {
        }

        /** 
         * Creates a Z4A (Diagnosis) segment object that belongs to the given 
         * message.
         * @param parent the parent message to which this segment belongs.
         * @param factory the model class factory for the parent message (needed if
         * this segment has fields which take data types as values).
         */
        public Z4A(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
           // The parent message is read once and passed to every datatype constructor through the
           // object array, so all 25 field values are created against the same message. With the
           // parameterless constructor the parent is null, and each field receives whatever
           // Message yields in that case.
           IMessage message = Message;
           // All 25 add calls share one try block. An HL7Exception from any one of them stops
           // registration at that point, and later fields are never added. The constructor still
           // returns normally, so the segment can end up with fewer fields than the accessors
           // below expect.
           try {
               // The arguments are datatype, required flag, maximum repetitions, maximum length,
               // constructor arguments and description. Call order fixes the field number, so this
               // first call becomes field 1, which JiBingId reads as GetField(1, 0). Field 1 is
               // required and limited to length 10.
               add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message }, "疾病ID");
               // Field 2 is optional and limited to length 100.
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message }, "疾病名称");
               // Field 3 is required even though field 2 before it is optional. Ten positions are
               // registered as required in all: 1, 3, 4, 5, 6, 14, 16, 17, 18 and 19.
               add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new Object[]{ message }, "级别别名");
               // Fields 4 and 5 use the numeric NM type. Field 4 allows length 6. Field 5 allows
               // length 1, as do the NM fields 10 to 14, so those hold single-character values.
               add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 6, new Object[]{ message }, "级次");
               add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message }, "末级标志");
               // Field 6 is the first coded CE field, and its length of 250 is the largest
               // registered in this segment.
               add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 250, new Object[]{ message }, "父类疾病");
               // Fields 7 and 8 are both optional ST of length 20, with identical registrations
               // apart from the description.
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 20, new Object[]{ message }, "ICD9码");
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 20, new Object[]{ message }, "ICD10码");
               // Field 9 is an optional CE of length 20, much shorter than the CE at field 6.
               add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 20, new Object[]{ message }, "适用范围");
               add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message }, "主名标志");
               add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message }, "中医诊断标志");
               add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message }, "门诊使用标志");
               add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message }, "住院使用标志");
               // Field 14 is the only required field among the five single-character NM fields 10
               // to 14.
               add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message }, "作废标志");
               // Field 15 is the only registration with a repetition limit of 0 instead of 1;
               // NHapi treats 0 as no fixed limit. That is why this field alone has an indexed
               // getter, an array getter and ShuRuMaRepetitionsUsed below.
               add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message }, "输入码");
               // Field 16 uses the composite XCN type, and field 17 the timestamp TS type with
               // length 26. Both are required.
               add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message }, "修改人");
               add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message }, "修改时间");
               // Field 18 is a required NM of length 3, and field 19 a required ST of length 50.
               // From field 20 on, every registration is optional.
               add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 3, new Object[]{ message }, "统计码");
               add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 50, new Object[]{ message }, "疾病分类");
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 50, new Object[]{ message }, "英文名");
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 50, new Object[]{ message }, "疾病属性");
               add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 50, new Object[]{ message }, "癌症种类");
               add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 2, new Object[]{ message }, "护照级别");
               add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message }, "报卡类型");
               // This last call makes field 25, the highest position any accessor reads. Appending
               // a field after it would become field 26 and leave earlier numbers alone. Inserting
               // one earlier would shift every later position, and every GetField number below
               // would then need to change.
               add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message }, "中医疾病分类");
           } catch(HL7Exception e) {
               // The failure is only logged, with the concrete type name, and is not rethrown.
               // Callers therefore get a partly registered segment instead of an error.
               HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
           }
        }
        
        /// <summary>
        /// Reads field 1, repetition 0, as ST. The cast must match the type registered by the first
        /// add call; a mismatch raises InvalidCastException, which the second catch logs and wraps.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST JiBingId { 
            get{
               // Every failure path below throws instead of falling through, so ret is returned
               // only after GetField and the cast have both completed.
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(1, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  // The message text is the same in every accessor. To find the field number
                  // involved, look at the inner exception and its stack, or at the logged entry.
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 2 is registered as optional, yet it is read through GetField for repetition 0 just
        /// like the required fields. The required flag given to add plays no part in this getter.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST JiBingMc { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(2, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 3 is registered as a required ST of length 100. This getter does not check
        /// presence or length; it only retrieves and casts.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST JiBingBm { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(3, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 4 comes back as the NM object, not as a number, so any numeric conversion is left
        /// to the caller.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM JiCi { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(4, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 5 is a required NM of length 1, read from repetition 0 like every other
        /// non-repeating field.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM MoJiBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(5, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 6 is a CE composite, so the returned object exposes its components instead of a
        /// single string value.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE FuLeiJb { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  IType t = this.GetField(6, 0);
                  ret = (NHapi.Model.V24.Datatype.CE)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// ICD9 reads position 7 and ICD10 reads position 8, matching the order of their two add
        /// calls.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST ICD9 { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(7, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Position 8. Swapping the add calls for fields 7 and 8 would silently swap what ICD9 and
        /// ICD10 return, because both are ST and no cast would fail.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST ICD10 { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(8, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 9 is read as CE, matching its registration with length 20.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE ShiYongFw { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  IType t = this.GetField(9, 0);
                  ret = (NHapi.Model.V24.Datatype.CE)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Fields 10 to 14 are five consecutive NM registrations of length 1. A wrong number among
        /// these getters would still cast successfully and quietly return a neighbouring field.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZhuMingBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(10, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 11, an optional NM of length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZhongYiZdBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(11, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 12, an optional NM of length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM MenZhenSyBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(12, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 13, an optional NM of length 1.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(13, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 14, the required one of the five NM flags, read the same way as the optional ones.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM ZuoFeiBz { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(14, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Reads one repetition of field 15, with rep 0-based: GetShuRuMa(0) is the first, and a
        /// field holding three repetitions has indices 0 to 2. A single catch of Exception also
        /// covers HL7Exception, so any failure from GetField or the cast is logged and wrapped.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
           NHapi.Model.V24.Datatype.CE ret = null;
           try {
               ret = (NHapi.Model.V24.Datatype.CE)this.GetField(15, rep);
           } catch(Exception e) {
              HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
              throw new System.Exception("An unexpected error ocurred",e);
           }
            return ret;
        }

        ///<summary>
        /// Returns all repetitions of 输入码 (Input Code).
        ///</summary>
        public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
            NHapi.Model.V24.Datatype.CE[] ret = null;
            try {
                // Without a repetition index, GetField returns the repetitions currently stored
                // for field 15. The loop copies them one by one into a CE array of the same
                // length, so a field with no repetitions yields an empty array.
                IType[] t = this.GetField(15);
                ret = new NHapi.Model.V24.Datatype.CE[t.Length];
                for (int i = 0; i < ret.Length; i++) ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
            } catch(HL7Exception e) {
                HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred",e);
            } catch(Exception ex) {
                HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                throw new System.Exception("An unexpected error ocurred",ex);
            }
            return ret;
        }
        ///<summary>
        /// Returns the number of existing repetitions of 输入码 (Input Code).
        ///</summary>
        public int ShuRuMaRepetitionsUsed { 
            get{ 
                int reps = -1;
                try {
                    // The count comes from the base class for field 15. With three repetitions
                    // stored this returns 3, the same as the length of the array from
                    // GetShuRuMa().
                    reps = this.GetTotalFieldRepetitionsUsed(15);
                } catch (HL7Exception e) {
                   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                   throw new System.Exception("An unexpected error ocurred",e);
                } catch(Exception ex) {
                   HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                   throw new System.Exception("An unexpected error ocurred",ex);
                }
                return reps;
            }
        }


        /// <summary>
        /// Field 16 is read as XCN. Repetitions of field 15 do not take up field numbers, so this
        /// stays position 16 however many repetitions field 15 holds.
        /// </summary>
        public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
            get{
               NHapi.Model.V24.Datatype.XCN ret = null;
               try {
                  IType t = this.GetField(16, 0);
                  ret = (NHapi.Model.V24.Datatype.XCN)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 17 is read as TS, registered with length 26. The timestamp object is returned as
        /// is, without conversion to a .NET date.
        /// </summary>
        public NHapi.Model.V24.Datatype.TS XiuGaiSJ { 
            get{
               NHapi.Model.V24.Datatype.TS ret = null;
               try {
                  IType t = this.GetField(17, 0);
                  ret = (NHapi.Model.V24.Datatype.TS)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 18, a required NM of length 3.
        /// </summary>
        public NHapi.Model.V24.Datatype.NM TongJiBm { 
            get{
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  IType t = this.GetField(18, 0);
                  ret = (NHapi.Model.V24.Datatype.NM)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 19, the last required field in registration order, read as ST.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST JiBingFl { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(19, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 20, the first of the optional fields 20 to 25, read from repetition 0 like the
        /// rest.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST YingWenMing { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(20, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 21 is read as ST, registered with length 50.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST JiBingSx { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(21, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 22 is read as CE, registered with length 50.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE AiZhengZl { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  IType t = this.GetField(22, 0);
                  ret = (NHapi.Model.V24.Datatype.CE)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 23 is an ST of length 2, the shortest ST registered in this segment.
        /// </summary>
        public NHapi.Model.V24.Datatype.ST HuZhaoJb { 
            get{
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  IType t = this.GetField(23, 0);
                  ret = (NHapi.Model.V24.Datatype.ST)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 24 is read as CE, registered with length 100.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE BaoKaLX1 { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  IType t = this.GetField(24, 0);
                  ret = (NHapi.Model.V24.Datatype.CE)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }

        /// <summary>
        /// Field 25 is read as CE, matching the last add call in the constructor; it is the highest
        /// field number any accessor uses.
        /// </summary>
        public NHapi.Model.V24.Datatype.CE ZhongYiJBFL { 
            get{
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  IType t = this.GetField(25, 0);
                  ret = (NHapi.Model.V24.Datatype.CE)t;
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(Exception ex) {
                  HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", ex);
                  throw new System.Exception("An unexpected error ocurred",ex);
               }
               return ret;
            }
        }
    
    }
}
