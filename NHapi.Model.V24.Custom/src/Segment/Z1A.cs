/*
 * Defines the custom HL7 v2.4 segment Z1A with eleven fields and a typed accessor for each. The
 * constructor registers the fields in order, so the nth add call becomes field n, counting from 1.
 * Each accessor passes that number to the base class's GetField, casts the result to the datatype
 * registered for that position, and logs any failure before wrapping it in a System.Exception.
 * Field 7 is the one registered with a maximum repetition count of 0, which NHapi treats as
 * unlimited, so only it gets an indexed getter, an array getter and a repetition count. Every
 * other accessor reads repetition 0. Registration must finish in the constructor before any
 * accessor runs, because the accessors' numbers and casts depend on that order.
 */
using System;

using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base;
namespace NHapi.Model.V24.Segment
{
    ///<summary>
    ///Represents the Z1A Z1A
    ///</summary>
	[Serializable]
	public class Z1A : NHapi.Base.Model.AbstractSegment 
	{       
        /// <summary>
        /// Initializes a new instance of the Z1A class without a parent.
        /// It is unlikely that you will want to use this constructor.
        /// </summary>
        public Z1A():this(null, null){}
        /// <summary>
        /// Initializes a new instance of the Z1A class with a parent.
        /// It is unlikely that you will want to use this constructor.
        /// </summary>
        public Z1A(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory) : base(parent, factory){
            // The owning message is fetched once and passed as the constructor argument for every
            // field type. Each datatype is then built against the same message.
            NHapi.Base.Model.IMessage message = this.Message;
			// Only HL7Exception is caught here, and it is logged rather than rethrown. If an add
			// fails, construction still completes, and the fields added before the failure stay
			// registered.
			try 
		    {
                // The add arguments are: datatype, whether the field is required, maximum
                // repetitions, maximum length, constructor arguments and description. This first
                // call makes field 1 a required, single ST of up to 10 characters, which DaiMaID
                // reads back.
                this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new object[]{ (message)}, "代码ID - Z01");
                this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new object[]{ (message)}, "代码名称");
                // Field 3 is a required NM with a length of 1, so a valid value is one character
                // long.
                this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new object[]{ (message)}, "作废标志");
                this.add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new object[]{ (message)}, "顺序号");
                this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new object[]{ (message)}, "门诊使用标志");
                this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new object[]{ (message)}, "住院使用标志");
                // The maximum repetition count here is 0, not 1, which NHapi treats as unlimited.
                // That is why field 7 has an indexed getter, an array getter and a repetition
                // count instead of a single property.
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new object[]{ (message)}, "输入码");
                // Fields 8 and 9 are both required, like fields 1 and 3, while the rest are
                // optional.
                this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new object[]{ (message)}, "修改人");
                this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new object[]{ (message)}, "修改时间");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 20, new object[]{ (message)}, "适用范围");
                // The IS type receives a second constructor argument, 996, alongside the message.
                // The add call forwards both to the IS constructor.
                this.add(typeof(NHapi.Model.V24.Datatype.IS), false, 1, 1, new object[]{ (message), (996)}, "系统标志");
            } catch(NHapi.Base.HL7Exception e) {
                // The logger is keyed by the runtime type, so a subclass would log under its own
                // name.
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Can't instantiate " + this.GetType().Name, e);
            }
        }
			
		
		
		
		/// <summary>
		/// Reads repetition 0 of field 1 and casts it to ST. The cast holds only while the first
		/// add call registers ST.
		/// </summary>
		public NHapi.Model.V24.Datatype.ST DaiMaID { 
			get{
		   		NHapi.Model.V24.Datatype.ST ret = null;
		   		try {
		   			// The field number must match the position of the add call in the constructor.
		   			// Reordering the add calls without renumbering here would return the wrong
		   			// field or cause a failed cast.
		   			ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        // The method reaches this point only when the try block succeeded, so ret is never
		        // the initial null placeholder here.
		        return ret;
		   }
		}
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.ST DaiMaMC { 
			get{
		   		NHapi.Model.V24.Datatype.ST ret = null;
		   		try {
		   			// Position 2 matches the second add call, an optional ST of up to 100
		   			// characters.
		   			ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.NM ZuoFeiBZ { 
			get{
		   		NHapi.Model.V24.Datatype.NM ret = null;
		   		try {
		   			// Position 3 matches the required NM registered third.
		   			ret = (NHapi.Model.V24.Datatype.NM)this.GetField(3, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.SI ShunXuHao { 
			get{
		   		NHapi.Model.V24.Datatype.SI ret = null;
		   		try {
		   			// Position 4 matches the SI registered fourth, with a length of up to 6.
		   			ret = (NHapi.Model.V24.Datatype.SI)this.GetField(4, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.NM MenZhenSYBZ { 
			get{
		   		NHapi.Model.V24.Datatype.NM ret = null;
		   		try {
		   			// Position 5 matches the optional NM registered fifth.
		   			ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.NM ZhuYuanSYBZ { 
			get{
		   		NHapi.Model.V24.Datatype.NM ret = null;
		   		try {
		   			// Position 6 matches the optional NM registered sixth.
		   			ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		/// <summary>
		/// Returns one repetition of the repeating field 7, selected by rep, which is 0-based. Any
		/// error from the base class for an unusable rep is logged and rethrown wrapped in a
		/// System.Exception.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) {
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
                ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
			} catch(NHapi.Base.HL7Exception e) {
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
		    } catch(System.Exception e) {
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
		    }
		    return ret;
        }
        /// <summary>
        /// Returns all repetitions of ShuRuMa (Z1A-7).
        /// </summary>
        public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
		    // ret starts as null but is never returned that way, because every failure path
		    // throws.
		    NHapi.Model.V24.Datatype.CE[] ret = null;
		    try {
                // The overload without a repetition index returns every repetition currently
                // stored in field 7 as IType.
                NHapi.Base.Model.IType[] f = this.GetField(7);
                // The typed array is sized to match, so a field with no repetitions yields an
                // empty array, not null.
                ret = new NHapi.Model.V24.Datatype.CE[f.Length];
                for (int i = 0; i < ret.Length; i++) {
                    // Each element is cast to CE one by one, because an IType[] cannot be cast to
                    // CE[] as a whole.
                    ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
                }
            } catch(NHapi.Base.HL7Exception e) {
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
		    } catch(System.Exception e) {
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			    throw new System.Exception("An unexpected error ocurred", e);
		    }
		    return ret;
        }
        /// <summary>
        /// Returns a count of the current number of repetitions of ShuRuMa 
        /// </summary>
        public int ShuRuMaRepetitionsUsed{
            get{
                // The value -1 is only a placeholder: if the base call fails, the getter throws,
                // so -1 is never returned.
                int reps = -1;
                try {
                    // The count comes from the base class for field 7. For example, after two
                    // repetitions are stored, this returns 2, and valid indexes for
                    // GetShuRuMa(rep) are 0 and 1.
                    reps = this.GetTotalFieldRepetitionsUsed(7);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return reps;
            }
        }		
		
			
		
		
		
		/// <summary>
		/// Reads field 8 as XCN, a required field registered with a length of 20.
		/// </summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get{
		   		NHapi.Model.V24.Datatype.XCN ret = null;
		   		try {
		   			ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		/// <summary>
		/// Reads field 9 as TS, a required field with a length of up to 26.
		/// </summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSJ { 
			get{
		   		NHapi.Model.V24.Datatype.TS ret = null;
		   		try {
		   			ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		/// <summary>
		/// Reads field 10 as CE. This CE field is limited to one repetition, unlike the CE in field
		/// 7.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE ShiYongFW { 
			get{
		   		NHapi.Model.V24.Datatype.CE ret = null;
		   		try {
		   			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(10, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
		
		
			
		
		
		
		/// <summary>
		/// Reads field 11 as IS. This returns the instance built with the extra constructor
		/// argument given in the eleventh add call.
		/// </summary>
		public NHapi.Model.V24.Datatype.IS XiTongBZ { 
			get{
		   		NHapi.Model.V24.Datatype.IS ret = null;
		   		try {
		   			ret = (NHapi.Model.V24.Datatype.IS)this.GetField(11, 0);
                } catch(NHapi.Base.HL7Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        } catch(System.Exception e) {
                    NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                    log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
			        throw new System.Exception("An unexpected error ocurred", e);
		        }
		        return ret;
		   }
		}
   }
}
