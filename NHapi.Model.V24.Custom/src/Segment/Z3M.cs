/*
 * Defines a custom HL7 v2.4 segment with eleven fields. The constructor registers each field's
 * type, required flag, repetition limit and length in order, so the order of the add calls sets
 * each field's number. Each accessor reads a field through the base GetField by that number and
 * casts it to the registered type. Single-value accessors use repetition 0, while field 7 has an
 * indexed getter, an all-repetitions getter and a repetition count. Each accessor logs a failure
 * to this segment type's HAPI log and rethrows it wrapped in a System.Exception, keeping the cause
 * as the inner exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

	///<summary>
	/// Represents a Z3M message segment (皮试结果).
    /// This segment has the following fields:
    ///     <li>Z3M-1: 皮试结果ID (ST) <b>required </b>
    ///     <li>Z3M-2: 皮试结果名称 (ST) <b>optional </b>
    ///     <li>Z3M-3: 作废标志 (NM) <b>optional </b>
    ///     <li>Z3M-4: 顺序号 (SI) <b>optional repeating</b>
    ///     <li>Z3M-5: 门诊使用标志 (NM) <b>optional </b>
    ///     <li>Z3M-6: 住院适用标志 (NM) <b>optional </b>
    ///     <li>Z3M-7: 输入码 (CE) <b> repeating</b>
    ///     <li>Z3M-8: 修改人 (XCN) <b>optional </b>
    ///     <li>Z3M-9: 修改时间 (TS) <b>optional </b>
    ///     <li>Z3M-10: 适用范围 (CE) <b>optional </b>
    ///     <li>Z3M-11: 系统标志 (IS) <b>optional </b>
    /// </ul>
	///</summary>
	[Serializable]
	public class Z3M : AbstractSegment {

        /** 
        * Creates a new Z3M Segment
        */
        public Z3M() : 
                this(null, null) {
        }

        /** 
        * Creates a new Z3M Segment
        */
        public Z3M(IGroup parent, IModelClassFactory factory) : base(parent, factory){
           // Each field's constructor-argument array is built from the owning message, taken from
           // the parent group passed to the base constructor.
           IMessage message = Message;
            // The add arguments are, in order: data type, required flag, maximum repetitions,
            // maximum length, constructor arguments for new instances, and field name. The call
            // order gives the field numbers, so the first call is field 1 and the eleventh is
            // field 11. Inserting or reordering a call shifts every later field number and breaks
            // the fixed numbers in the accessors below.
            try {
                // Field 1 is the only one registered as required; it allows one repetition of up
                // to 10 characters.
                this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "皮试结果ID");
                this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "皮试结果名称");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
                // A maximum of 0 repetitions registers field 4 as repeating, as the class summary
                // marks it.
                this.add(typeof(SI), false, 0, 6, new Object[]{ message}, "顺序号");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院适用标志");
                // Field 7 is also registered with 0 maximum repetitions, which is why it alone
                // gets the indexed getter, the array getter and the repetition count further down.
                this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
                this.add(typeof(XCN), false, 1, 20, new Object[]{ message}, "修改人");
                this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "修改时间");
                this.add(typeof(CE), false, 1, 20, new Object[]{ message}, "适用范围");
                // The IS field gets only the message as its constructor argument, like the other
                // fields here.
                this.add(typeof(IS), false, 1, 1, new Object[]{ message}, "系统标志");
            } catch (HL7Exception e) {
                // A failing add is logged rather than thrown, so construction still completes.
                // Fields after the failing call are never registered, and their accessors then ask
                // GetField for numbers that do not exist.
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + this.GetType().Name, e);
            }
        }

        ///<summary>
        /// Returns Z3M-1: "皮试结果ID" - creates it if necessary
        ///</summary>
        public ST PiShiJgID { 
            get{
               ST ret = null;
               try {
                  // Repetition 0 is the first occurrence of field 1. The cast is to ST because
                  // that is the type registered as the first field.
                  ret = (ST)this.GetField(1, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  // The HL7Exception is wrapped so callers of this property see a plain
                  // System.Exception with the original as InnerException.
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  // This second handler catches anything else, such as a cast failure if the
                  // stored instance is not the registered type, and wraps it the same way.
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               // Reached only when GetField and the cast succeed, so the property never returns
               // the initial null through the catch paths.
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-2: "皮试结果名称" - creates it if necessary
        ///</summary>
        public ST PiShiJgMc { 
            get{
               ST ret = null;
               try {
                  // Reads the first repetition of field 2, registered as ST with a length of up to
                  // 100.
                  ret = (ST)this.GetField(2, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-3: "作废标志" - creates it if necessary
        ///</summary>
        public NM ZuoFeiBiaoZi { 
            get{
               NM ret = null;
               try {
                  // Field 3 is read as NM with a registered length of 1.
                  ret = (NM)this.GetField(3, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-4: "顺序号" - creates it if necessary
        ///</summary>
        public SI ShunXuHao { 
            get{
               SI ret = null;
               try {
                  // Only repetition 0 of field 4 is reachable here, although the field was
                  // registered as repeating.
                  ret = (SI)this.GetField(4, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-5: "门诊使用标志" - creates it if necessary
        ///</summary>
        public NM MenZhenSyBz { 
            get{
               NM ret = null;
               try {
                  // Field 5 is read as NM, repetition 0, in the same way as field 3.
                  ret = (NM)this.GetField(5, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-6: "住院适用标志" - creates it if necessary
        ///</summary>
        public NM ZhuYuanSyBz { 
            get{
               NM ret = null;
               try {
                  // Field 6 is read as NM, repetition 0.
                  ret = (NM)this.GetField(6, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-7: "输入码" - creates it if necessary
        ///</summary>
        public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// The caller chooses the repetition. With three stored repetitions of field 7,
				// indices 0, 1 and 2 address them in order.
				ret = (CE)this.GetField(7, rep);
			} catch (Exception e) {
				// One catch covers both HL7Exception and any other exception, so each failure is
				// logged and wrapped identically.
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
        }

        /// <summary>
        /// Returns all repetitions of 输入码 (Z3M-7).
        /// </summary>
        public CE[] GetShuRuMa() {
		    CE[] ret = null;
		    try {
		        // The one-argument GetField returns the repetitions that field 7 currently holds,
		        // so an unused field yields an empty array.
		        IType[] t = this.GetField(7);
                // A typed array of the same length is filled element by element. With two stored
                // codes the result has length 2, holding repetition 0 then repetition 1.
                ret = new CE[t.Length];
                for (int i = 0; i < ret.Length; i++) {
                	// Each element is cast individually because the base returns the general IType
                	// array.
                	ret[i] = (CE)t[i];
               	}
		    } catch (HL7Exception he) {
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", he);
                throw new System.Exception("An unexpected error ocurred",he);
            } catch (Exception e) {
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred",e);
            }
			return ret;
        }
        
        /// <summary>
        /// Returns the number of existing repetitions of 输入码 (Z3M-7)
        /// </summary>
        public int ShuRuMaRepetitionsUsed { 
            get { 
						// The starting value of -1 is never returned, because both catch blocks
						// rethrow. A normal result comes only from the count below.
						int reps = -1;
						try {
			    // Counts the repetitions currently used by field 7. This value equals the length
			    // of the array from GetShuRuMa() and bounds the indices that address existing
			    // repetitions.
			    reps = this.GetTotalFieldRepetitionsUsed(7);
			} catch (HL7Exception he) {
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", he);
                throw new System.Exception("An unexpected error ocurred",he);
            } catch (Exception e) {
                HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                throw new System.Exception("An unexpected error ocurred",e);
            }
			return reps;
            }
        }




        ///<summary>
        /// Returns Z3M-8: "修改人" - creates it if necessary
        ///</summary>
        public XCN XiuGaiRen { 
            get{
               XCN ret = null;
               try {
                  // Field 8 is read as XCN, repetition 0, with a registered length of up to 20.
                  ret = (XCN)this.GetField(8, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-9: "修改时间" - creates it if necessary
        ///</summary>
        public TS XiuGaiShiJian { 
            get{
               TS ret = null;
               try {
                  // Field 9 is read as TS, repetition 0, with a registered length of up to 26.
                  ret = (TS)this.GetField(9, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-10: "适用范围" - creates it if necessary
        ///</summary>
        public CE ShiYongFw { 
            get{
               CE ret = null;
               try {
                  // Field 10 uses the same CE type as field 7 but was registered with one
                  // repetition, so it has a single property instead of indexed access.
                  ret = (CE)this.GetField(10, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3M-11: "系统标志" - creates it if necessary
        ///</summary>
        public IS XiTongBiaoZhi { 
            get{
               IS ret = null;
               try {
                  // Field 11 is the last registered field and is read as IS with a length of 1.
                  ret = (IS)this.GetField(11, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               // As in the other single-field properties, only a successful read reaches this
               // return.
               return ret;
            }
        }
    }
}
