/*
 * Defines a custom HL7 v2.4 segment with the same eleven-field layout of types, repetition limits
 * and lengths as its sibling, with different names for the first two fields. The constructor's
 * sequence of add calls fixes the field numbers that each accessor passes to the base GetField.
 * Each accessor casts the returned field to its registered type. Field 7 has indexed, whole-array
 * and count access, while the others expose repetition 0 through a property. Each failure is
 * logged under this segment type and rethrown as a System.Exception that wraps the original.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

	///<summary>
	/// Represents a Z3N message segment (皮试处理意见).
    /// This segment has the following fields:
    ///     <li>Z3N-1: 皮试处理意见ID (ST) <b>required </b>
    ///     <li>Z3N-2: 皮试处理意见名称 (ST) <b>optional </b>
    ///     <li>Z3N-3: 作废标志 (NM) <b>optional </b>
    ///     <li>Z3N-4: 顺序号 (SI) <b>optional repeating</b>
    ///     <li>Z3N-5: 门诊使用标志 (NM) <b>optional </b>
    ///     <li>Z3N-6: 住院适用标志 (NM) <b>optional </b>
    ///     <li>Z3N-7: 输入码 (CE) <b> repeating</b>
    ///     <li>Z3N-8: 修改人 (XCN) <b>optional </b>
    ///     <li>Z3N-9: 修改时间 (TS) <b>optional </b>
    ///     <li>Z3N-10: 适用范围 (CE) <b>optional </b>
    ///     <li>Z3N-11: 系统标志 (IS) <b>optional </b>
    /// </ul>
	///</summary>
	[Serializable]
	public class Z3N : AbstractSegment {

        /** 
        * Creates a new Z3N Segment
        */
        public Z3N() : 
                this(null, null) {
        }

        /** 
        * Creates a new Z3N Segment
        */
        public Z3N(IGroup parent, IModelClassFactory factory) : base(parent, factory){
           // The owning message comes from the parent supplied to the base constructor and is
           // passed to every field type as its first constructor argument.
           IMessage message = Message;
            // Each add appends the next field in order: type, required flag, maximum repetitions,
            // maximum length, constructor arguments and name. The position of a call is the field
            // number used later by GetField, so reordering these lines changes which data each
            // accessor reads.
            try {
                // Only field 1 is marked required. It allows a single repetition with a length of
                // up to 10.
                this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "皮试处理意见ID");
                this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "皮试处理意见名称");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
                // Field 4 is registered with 0 maximum repetitions, matching its repeating status
                // in the class summary.
                this.add(typeof(SI), false, 0, 6, new Object[]{ message}, "顺序号");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "住院适用标志");
                // Field 7 is the other field registered with 0 maximum repetitions and is the one
                // given full repetition access below.
                this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
                this.add(typeof(XCN), false, 1, 20, new Object[]{ message}, "修改人");
                this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "修改时间");
                this.add(typeof(CE), false, 1, 20, new Object[]{ message}, "适用范围");
                // Unlike the other fields, this IS field receives 0 as a second constructor
                // argument after the message. That value reaches each IS instance created for
                // field 11.
                this.add(typeof(IS), false, 1, 1, new Object[]{ message, 0}, "系统标志");
            } catch (HL7Exception e) {
                // An HL7Exception from any add is logged, and the object is still constructed. The
                // fields that follow the failing call are then absent from the segment.
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + this.GetType().Name, e);
            }
        }

        ///<summary>
        /// Returns Z3N-1: "皮试处理意见ID" - creates it if necessary
        ///</summary>
        public ST PiShiClYjID { 
            get{
               ST ret = null;
               try {
                  // Reads the first repetition of field 1 and casts it to ST, the first registered
                  // type.
                  ret = (ST)this.GetField(1, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  // Wrapping the HL7Exception gives callers one exception type for every failure,
                  // with the cause kept as InnerException.
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  // Any other failure, such as an invalid cast, is logged and wrapped in the same
                  // way.
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               // Returned only after a successful read, because both handlers rethrow.
               return ret;
            }
        }

        ///<summary>
        /// Returns Z3N-2: "皮试处理意见名称" - creates it if necessary
        ///</summary>
        public ST PiShiClYjMc { 
            get{
               ST ret = null;
               try {
                  // Field 2 is read as ST, repetition 0, with a registered length of up to 100.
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
        /// Returns Z3N-3: "作废标志" - creates it if necessary
        ///</summary>
        public NM ZuoFeiBiaoZi { 
            get{
               NM ret = null;
               try {
                  // Field 3 is read as NM, repetition 0, registered with a length of 1.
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
        /// Returns Z3N-4: "顺序号" - creates it if necessary
        ///</summary>
        public SI ShunXuHao { 
            get{
               SI ret = null;
               try {
                  // Only the first occurrence of field 4 is returned here, even though the field
                  // is registered as repeating.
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
        /// Returns Z3N-5: "门诊使用标志" - creates it if necessary
        ///</summary>
        public NM MenZhenSyBz { 
            get{
               NM ret = null;
               try {
                  // Field 5 is read as NM, repetition 0.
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
        /// Returns Z3N-6: "住院适用标志" - creates it if necessary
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
        /// Returns Z3N-7: "输入码" - creates it if necessary
        ///</summary>
        public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// The repetition index is passed straight to GetField. For example, with two
				// stored codes, 0 addresses the first and 1 the second.
				ret = (CE)this.GetField(7, rep);
			} catch (Exception e) {
				// A single catch handles every exception type, logging and wrapping it the same
				// way as the other accessors.
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
        }

        /// <summary>
        /// Returns all repetitions of 输入码 (Z3N-7).
        /// </summary>
        public CE[] GetShuRuMa() {
		    CE[] ret = null;
		    try {
		        // Gets the repetitions of field 7 that currently exist, so the result is an empty
		        // array when none are stored.
		        IType[] t = this.GetField(7);
                // The result array matches that count. With three stored repetitions, it has
                // length 3 and keeps their original order.
                ret = new CE[t.Length];
                for (int i = 0; i < ret.Length; i++) {
                	// Each IType is cast to CE, the type registered for field 7.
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
        /// Returns the number of existing repetitions of 输入码 (Z3N-7)
        /// </summary>
        public int ShuRuMaRepetitionsUsed { 
            get { 
						// The -1 default never reaches the caller, because each catch block
						// rethrows.
						int reps = -1;
						try {
			    // Returns how many repetitions of field 7 are used, which is the same number as
			    // the length of the array from GetShuRuMa().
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
        /// Returns Z3N-8: "修改人" - creates it if necessary
        ///</summary>
        public XCN XiuGaiRen { 
            get{
               XCN ret = null;
               try {
                  // Field 8 is read as XCN, repetition 0, with a length of up to 20.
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
        /// Returns Z3N-9: "修改时间" - creates it if necessary
        ///</summary>
        public TS XiuGaiShiJian { 
            get{
               TS ret = null;
               try {
                  // Field 9 is read as TS, repetition 0, with a length of up to 26.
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
        /// Returns Z3N-10: "适用范围" - creates it if necessary
        ///</summary>
        public CE ShiYongFw { 
            get{
               CE ret = null;
               try {
                  // Field 10 is also CE, but it is registered with one repetition, so a single
                  // property gives access to it.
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
        /// Returns Z3N-11: "系统标志" - creates it if necessary
        ///</summary>
        public IS XiTongBiaoZhi { 
            get{
               IS ret = null;
               try {
                  // Field 11 is read as IS. Its instances were built with the extra constructor
                  // argument 0 registered in the constructor.
                  ret = (IS)this.GetField(11, 0);
               } catch(HL7Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);     
               }
               catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               // As with the other single-field properties, this return runs only after GetField
               // and the cast succeed.
               return ret;
            }
        }
    }
}
