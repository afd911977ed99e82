/*
 * Defines a custom HL7 v2.4 segment with six fields describing a sample type, built on
 * AbstractSegment the same way as Z6C. The constructor registers the fields in order, which fixes
 * their numbers 1 to 6. Each accessor reads its field by that number and casts it to the datatype
 * registered there. Fields 1 to 5 are read at repetition 0 only, while field 6, the input code,
 * may repeat and has single-repetition, all-repetitions and count accessors. Read failures are
 * logged and rethrown wrapped in System.Exception.
 */
using System;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Base.Parser;
using NHapi.Base;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

	///<summary>
	///Represents the Z6F message segment (Sample Type).
	///</summary>
    [Serializable]
	public class Z6F : AbstractSegment {

        /// <summary>
        /// This passes no parent and no factory to the other constructor, which adds fields 1 to 6.
        /// </summary>
        public Z6F() : this(null, null)
        {
        }

		///<summary>
		///Creates a new Z6F (Sample Type) segment object that belongs to the given 
		/// message.
		///</summary>
		public Z6F(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory) : base(parent, factory) { 
        // Every datatype is created with the owning message as its only constructor argument,
        // tying each field value to the same message as the segment.
        NHapi.Base.Model.IMessage message = Message;
       try {
               // Arguments are the datatype, whether the field is required, the repetition limit,
               // the maximum length, the constructor arguments and a display name. Unlike Z6C,
               // both the ID and the name are required here.
               @add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new System.Object[]{ message }, "样本类型ID");
              @add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 100, new System.Object[]{ message }, "样本类型名称");
              @add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new System.Object[]{ message }, "样本类型简称");
              // The order differs from Z6C: here the sequence number is field 4 and the deprecated
              // flag is field 5, so code handling both segments cannot share field numbers.
              @add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new System.Object[]{ message }, "顺序号");
              @add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new System.Object[]{ message }, "作废标志");
              // The repetition limit of 0, the only one in this segment, is why field 6 gets array
              // and count accessors.
              @add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new System.Object[]{ message }, "输入码");
    
       } catch(NHapi.Base.HL7Exception e){
          // An HL7Exception here is logged and swallowed, leaving only the fields that were added
          // before the failing call.
          NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
        }

    

        ///<summary>
        /// Returns 样本类型ID (Sample type ID) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.ST YangBenLxId {
            get {
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  // Repetition 0 is the first occurrence; the cast matches the ST type registered
                  // for field 1, and a mismatch would be caught and wrapped below.
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  // Both catches log and wrap identically, so the caller gets a System.Exception
                  // with the cause in InnerException.
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }

        ///<summary>
        /// Returns 样本类型名称 (Sample type name) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.ST YangBenLxMc {
            get {
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }

        ///<summary>
        /// Returns 样本类型简称 (Sample type Abbr) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.ST YangBenLxJc {
            get {
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  // Field 3, the short name, is optional but has the same 100-character limit as
                  // the full name in field 2.
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }

        ///<summary>
        /// Returns 顺序号 (Sequence number) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.SI ShunXuHao {
            get {
               NHapi.Model.V24.Datatype.SI ret = null;
               try {
                  // Field 4 is an SI declared with length 6, so sequence values up to 999999 fit
                  // its declared width.
                  ret = (NHapi.Model.V24.Datatype.SI)this.GetField(4, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }

        ///<summary>
        /// Returns 作废标志 (Deprecated flag) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.NM ZuoFeiBZ {
            get {
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  // Field 5 is read here under the spelling ZuoFeiBZ, unlike ZuoFeiBz in Z6C, so
                  // code written against one segment's property name does not compile against the
                  // other.
                  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }


        ///<summary>
        ///Returns a single repetition of 输入码 (Input code) - creates it if necessary
        ///</summary>
        public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
        	NHapi.Model.V24.Datatype.CE retVal = null;
            try {
               // The caller picks the repetition; a single catch suffices because System.Exception
               // covers HL7Exception.
               retVal = (NHapi.Model.V24.Datatype.CE)this.GetField(6, rep);
            } catch(System.Exception e){
               HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
               throw new System.Exception("An unexpected error ocurred",e);
            }
            return retVal;
        }

        /// <summary>
        /// Returns all repetitions of 输入码 (Input code).
        /// </summary>
        public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
            NHapi.Model.V24.Datatype.CE[] retVal = null;
            try {
				// Returns every repetition held for field 6; the result array is sized from it, so
				// zero repetitions give an empty array, and each element is cast to CE as
				// registered.
				NHapi.Base.Model.IType[] fields = this.GetField(6);
				retVal = new NHapi.Model.V24.Datatype.CE[fields.Length];
				for(int i = 0; i < retVal.Length; i++) { 
					retVal[i] = (NHapi.Model.V24.Datatype.CE)fields[i];
				}
            } catch(HL7Exception e){
               HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
               throw new System.Exception("An unexpected error ocurred",e);
            } catch(System.Exception e){
               HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
               throw new System.Exception("An unexpected error ocurred",e);
            }
            return retVal;
        }
        /// <summary>
        /// Returns the number of repetitions of 输入码 (Input code).
        /// </summary>
        public int ShuRuMaRepetitionsUsed { 
			get {
			    // -1 is only a placeholder: the count below either overwrites it or an exception
			    // is rethrown.
			    int reps = -1;
				try { 
					// With two input codes present this returns 2, and GetShuRuMa(int) then takes
					// indexes 0 and 1.
					reps = this.GetTotalFieldRepetitionsUsed(6);
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return reps;
			}
        }




    }
}
