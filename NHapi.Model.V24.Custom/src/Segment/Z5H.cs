/*
 * Defines the custom HL7 v2.4 segment Z5H with six fields, each of which allows one repetition,
 * and a typed property for each. The constructor registers the fields in order, so the nth add
 * call becomes field n, counting from 1. Each property reads repetition 0 of its field through the
 * base class's GetField and casts it to the datatype registered at that position. A failed read is
 * logged and rethrown as a System.Exception wrapping the cause. Because the properties depend on
 * the registration order, the add calls and the field numbers in the getters must change together.
 */
using System;

using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base;
namespace NHapi.Model.V24.Segment
{
    ///<summary>
    ///Represents the Z5H Z5H
    ///</summary>
	[Serializable]
	public class Z5H : NHapi.Base.Model.AbstractSegment 
	{       
        /// <summary>
        /// Initializes a new instance of the Z5H class without a parent.
        /// It is unlikely that you will want to use this constructor.
        /// </summary>
        public Z5H():this(null, null){}
        /// <summary>
        /// Initializes a new instance of the Z5H class with a parent.
        /// It is unlikely that you will want to use this constructor.
        /// </summary>
        public Z5H(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory) : base(parent, factory){
            // One message reference is shared as the constructor argument for all six field
            // datatypes.
            NHapi.Base.Model.IMessage message = this.Message;
			// A failed add is logged, not thrown, so the segment can exist with fewer than six
			// fields registered.
			try 
		    {
                // Fields 1 and 2 are the only required ones; both are CE with a maximum length of
                // 100.
                this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new object[]{ (message)}, "医嘱项目");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new object[]{ (message)}, "收费项目");
                this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new object[]{ (message)}, "数量");
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new object[]{ (message)}, "执行科室");
                // Field 5 is an NM with a length of 1, which limits it to a single character.
                this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new object[]{ (message)}, "首次执行计费");
                // Field 6 allows a longer value than the other CE fields: 150 characters instead
                // of 100.
                this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 150, new object[]{ (message)}, "适用诊疗医保代码");
            } catch(NHapi.Base.HL7Exception e) {
                NHapi.Base.Log.IHapiLog log = NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType());
                log.Error("Can't instantiate " + this.GetType().Name, e);
            }
        }
			
		
		
		
		/// <summary>
		/// Reads repetition 0 of field 1 as CE. A cast or base-class failure is logged and rethrown
		/// wrapped.
		/// </summary>
		public NHapi.Model.V24.Datatype.CE YiZhuXm { 
			get{
		   		NHapi.Model.V24.Datatype.CE ret = null;
		   		try {
		   			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(1, 0);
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
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.CE ShouFeiXm { 
			get{
		   		NHapi.Model.V24.Datatype.CE ret = null;
		   		try {
		   			// Position 2 matches the second add call, the required CE.
		   			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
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
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.NM ShuLiang { 
			get{
		   		NHapi.Model.V24.Datatype.NM ret = null;
		   		try {
		   			// Position 3 matches the optional NM registered third, with a length of up to
		   			// 10.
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
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.CE ZhiXingKs { 
			get{
		   		NHapi.Model.V24.Datatype.CE ret = null;
		   		try {
		   			// Position 4 matches the optional CE registered fourth.
		   			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(4, 0);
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
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.NM ShouCiZxJf { 
			get{
		   		NHapi.Model.V24.Datatype.NM ret = null;
		   		try {
		   			// Position 5 matches the single-character NM registered fifth.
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
		
		
			
		
		
		
		public NHapi.Model.V24.Datatype.CE ShiYongZlYbDm { 
			get{
		   		NHapi.Model.V24.Datatype.CE ret = null;
		   		try {
		   			// Position 6 matches the last add call. Any new field appended to the
		   			// constructor would become field 7.
		   			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(6, 0);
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
