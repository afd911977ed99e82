/*
 * Defines a custom HL7 v2.4 segment with eleven fields describing a collection site, registered
 * through AbstractSegment and read back through typed accessors. The constructor adds the fields
 * in a fixed order, and that order gives each field its number, 1 through 11. Every accessor asks
 * GetField for the number its field was added at and casts the result to the datatype registered
 * there. Ten fields allow one repetition each and are read at repetition 0. The input code field
 * is the only one allowed to repeat, so it has per-repetition, all-repetitions and count
 * accessors. Any failure while reading a field is logged and rethrown wrapped in a plain
 * System.Exception.
 */
using System;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Base.Parser;
using NHapi.Base;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

	///<summary>
	///Represents the Z6C message segment (Collection Site Maintenance).
	///</summary>
    [Serializable]
	public class Z6C : AbstractSegment {

		///<summary>
		///Creates a new Z6C (Collection Site Maintenance) segment object that belongs to the given 
		/// message.
		///</summary>
		public Z6C(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory) : base(parent, factory) { 
        // The owning message is fetched once and passed as the only constructor argument to almost
        // every datatype, so each field value is tied to the same message as the segment.
        NHapi.Base.Model.IMessage message = Message;
       try {
               // Each call takes the datatype, whether the field is required, the repetition
               // limit, the maximum length, the datatype constructor arguments and a display name;
               // field 1 here is a required string of up to 10 characters. Moving or inserting a
               // call renumbers every later field and breaks the accessors below, which use fixed
               // numbers.
               @add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new System.Object[]{ message }, "采集部位ID");
              @add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new System.Object[]{ message }, "采集部位名称");
              // Field 3 is required, numeric and declared with length 1, so a single digit such as
              // 0 or 1 fits its declared width.
              @add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new System.Object[]{ message }, "作废标志");
              @add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new System.Object[]{ message }, "顺序号");
              @add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new System.Object[]{ message }, "门诊使用标志");
              @add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new System.Object[]{ message }, "住院使用标志");
              // Field 7 is the only field added with a repetition limit of 0 rather than 1, which
              // in NHapi means no fixed cap; that is why field 7 alone has array and count
              // accessors.
              @add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new System.Object[]{ message }, "输入码");
              // Fields 8 and 9, the person who made a change and its time, are both required; the
              // person field is declared up to 20 characters and the TS timestamp up to 26.
              @add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new System.Object[]{ message }, "修改人");
              @add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new System.Object[]{ message }, "修改时间");
              @add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 20, new System.Object[]{ message }, "使用范围");
              // Unlike the other fields, this IS field gets an extra integer after the message in
              // its constructor arguments, and the IS datatype receives it when it is created.
              @add(typeof(NHapi.Model.V24.Datatype.IS), false, 1, 1, new System.Object[]{ message, 1}, "系统标志");
    
       } catch(NHapi.Base.HL7Exception e){
          // Construction does not fail on an HL7Exception: the error is logged, fields added
          // before the failing call stay in place, and later ones are never added, so the
          // accessors for those later numbers have nothing registered to read.
          NHapi.Base.Log.HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
        }

    

        ///<summary>
        /// Returns 采集部位ID (Collection site ID) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.ST CaiJiBwId {
            get {
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  // Repetition 0 is the first occurrence; the cast works because field 1 was
                  // registered as ST in the constructor, and a mismatched cast would land in the
                  // general catch below.
                  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				  return ret;
               }
               catch(HL7Exception e){
                  // Both catch blocks log the same message and wrap the original exception, so
                  // callers see a System.Exception whose InnerException holds the real cause.
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               } catch(System.Exception e){
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
            }
        }

        ///<summary>
        /// Returns 采集部位名称 (Collection site name ) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.ST CaiJiBwMc {
            get {
               NHapi.Model.V24.Datatype.ST ret = null;
               try {
                  // Field 2 is optional and declared up to 100 characters; it is read the same way
                  // as field 1.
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
        /// Returns 作废标志 (Deprecated flag) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.NM ZuoFeiBz {
            get {
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  // Field 3 was registered as NM with length 1, and this cast relies on that
                  // registration.
                  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(3, 0);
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
                  // SI was registered with length 6, so sequence values up to 999999 fit the
                  // declared width.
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
        /// Returns 门诊使用标志 (Outpatient use flag) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.NM MenZhenSyBz {
            get {
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  // Field 5 is read the same way as field 3, as an optional NM of declared length
                  // 1.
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
        /// Returns 住院使用标志 (Hospitalization flag) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.NM ZhuYuanSyBz {
            get {
               NHapi.Model.V24.Datatype.NM ret = null;
               try {
                  // Field 6 mirrors field 5: an optional NM of declared length 1 read at
                  // repetition 0.
                  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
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
               // Unlike the single-value getters, the caller chooses the repetition, so with two
               // input codes present rep 0 and rep 1 return them in order. One catch suffices here
               // because System.Exception already covers HL7Exception.
               retVal = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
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
				// GetField with only a number returns every repetition currently held for field 7,
				// typed as base IType values.
				NHapi.Base.Model.IType[] fields = this.GetField(7);
				// The array is sized from what GetField returned, so zero repetitions give an
				// empty array. Each element is cast to CE because field 7 was registered as CE.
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
			    // The -1 start value is never returned: either the call below succeeds and
			    // overwrites it, or an exception is rethrown.
			    int reps = -1;
				try { 
					// Counts the repetitions actually present in field 7; with three input codes
					// this returns 3, and the indexes to pass to GetShuRuMa(int) are then 0 to 2.
					reps = this.GetTotalFieldRepetitionsUsed(7);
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


        ///<summary>
        /// Returns 修改人 (Modifier) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
            get {
               NHapi.Model.V24.Datatype.XCN ret = null;
               try {
                  // Field 8 was registered as XCN, a composite HL7 type, so the returned object
                  // exposes its parts as components rather than as one string.
                  ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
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
        /// Returns 修改时间 (Modification time) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.TS XiuGaiSj {
            get {
               NHapi.Model.V24.Datatype.TS ret = null;
               try {
                  // Field 9 is read as the TS type it was registered with, declared up to 26
                  // characters.
                  ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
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
        /// Returns 使用范围 (Use range) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.CE ShiYongFw {
            get {
               NHapi.Model.V24.Datatype.CE ret = null;
               try {
                  // Field 10 uses the same CE type as field 7 but is limited to one repetition and
                  // length 20, so it gets a single-value property instead of array accessors.
                  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(10, 0);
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
        /// Returns 系统标志 (System flag) - creates it if necessary
        ///</summary>	
        public NHapi.Model.V24.Datatype.IS XiTongBz {
            get {
               NHapi.Model.V24.Datatype.IS ret = null;
               try {
                  // Field 11 is the last one added, which is what makes its number 11; it is the
                  // IS field built with the extra constructor integer.
                  ret = (NHapi.Model.V24.Datatype.IS)this.GetField(11, 0);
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





    }
}
