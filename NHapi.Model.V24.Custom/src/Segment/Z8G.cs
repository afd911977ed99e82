/*
 * Defines a custom HL7 v2.4 segment of nine fields, each a standard v2.4 data type, and gives
 * typed read access to them. The constructor registers the fields with the AbstractSegment base in
 * order, and that order sets the 1-based field numbers the getters pass to GetField. Each getter
 * casts the returned field to the type registered at that position, so the add sequence and the
 * getters' numbers must change together. Field 6 is the only repeatable field and has an indexed
 * getter, an all-repetitions getter and a repetition count. Lookup errors are logged and rethrown
 * wrapped in a plain System.Exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{
    /// <summary>
    ///Represents an HL7 Z8G message segment. This segment has the following fields:<p></p>
    /// <ul>
    /// <li>Z8G.1: BianYiLBID (变异类别ID) </li>
    /// <li>Z8G.2: BianYiLBMC (变异类别名称) </li>
    /// <li>Z8G.3: BianYiLBFL (变异类别分类) </li>
    /// <li>Z8G.4: ZuoFeiBZ (作废标志) </li>
    /// <li>Z8G.5: ShunXuHao (顺序号) </li>
    /// <li>Z8G.6: ShuRuMa (输入码) repeatable</li>
    /// <li>Z8G.7: XiuGaiRen (修改人) </li>
    /// <li>Z8G.8: XiuGaiSJ (修改时间) </li>
    /// <li>Z8G.9: XiTongBZ (系统标志) </li>
    /// </ul>
    ///</summary>
    [Serializable]
    public class Z8G : AbstractSegment
    {
        /** 
        * Creates a new Z8G segment
        */
        public Z8G() : this(null, null) { }
        /** 
        * Creates a new Z8G segment
        */
        public Z8G(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            // The owning message is passed as the only constructor argument to each field type
            // registered below, binding every field to this segment's message.
            IMessage message = this.Message;
            try
            {
               // Arguments are the data type, whether the field is required, the maximum
               // repetitions, the maximum length and the description. Call order makes this field
               // 1: a required ST, allowed once, of up to 10 characters.
               this.add(typeof(ST), true, 1, 10, new System.Object[]{message}, "变异类别ID");
               this.add(typeof(ST), true, 1, 200, new System.Object[]{message}, "变异类别名称");
               // Field 3 is a required CE, allowed once, whose maximum length is 6.
               this.add(typeof(CE), true, 1, 6, new System.Object[]{message}, "变异类别分类");
               this.add(typeof(NM), true, 1, 1, new System.Object[]{message}, "作废标志");
               this.add(typeof(SI), false, 1, 6, new System.Object[]{message}, "顺序号");
               // A maximum repetition count of 0 means unbounded repetition under the HAPI
               // convention. That makes field 6 the repeatable one served by the array and count
               // accessors.
               this.add(typeof(CE), false, 0, 100, new System.Object[]{message}, "输入码");
               this.add(typeof(XCN), true, 1, 20, new System.Object[]{message}, "修改人");
               this.add(typeof(TS), true, 1, 26, new System.Object[]{message}, "修改时间");
               this.add(typeof(IS), false, 1, 1, new System.Object[]{message}, "系统标志");
            }
            catch(HL7Exception e)
            {
                // The exception is logged and swallowed, so the object still exists. Any field
                // whose add call did not run is absent, and reading it later throws from the
                // matching getter.
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
            }
        }

        /// <summary>
        /// The getter reads repetition 0 of field 1. The ST cast depends on field 1 still being
        /// registered as ST.
        /// </summary>
        public ST BianYiLBID
        {
            get
            {
               ST ret = null;
               try
               {
                  ret = (ST)this.GetField(1, 0);
               }
               catch(HL7Exception e)
               {
                    // HL7Exception is handled first and any other exception second. Both log the
                    // error and wrap it in a plain System.Exception, so callers only ever catch
                    // that type.
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads field 2, a required ST of up to 200 characters.
        /// </summary>
        public ST BianYiLBMC
        {
            get
            {
               ST ret = null;
               try
               {
                  ret = (ST)this.GetField(2, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads repetition 0 of field 3, registered as CE.
        /// </summary>
        public CE BianYiLBFL
        {
            get
            {
               CE ret = null;
               try
               {
                  ret = (CE)this.GetField(3, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads field 4, an NM of length 1, so a valid value is a single digit.
        /// </summary>
        public NM ZuoFeiBZ
        {
            get
            {
               NM ret = null;
               try
               {
                  ret = (NM)this.GetField(4, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads field 5, an optional SI of up to 6 characters.
        /// </summary>
        public SI ShunXuHao
        {
            get
            {
               SI ret = null;
               try
               {
                  ret = (SI)this.GetField(5, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The rep argument is zero-based. Requesting rep equal to the number of repetitions
        /// present adds a new empty one through the base class, and a larger index fails. A single
        /// catch handles every exception type here.
        /// </summary>
        public CE GetShuRuMa(int rep)
        { 
			CE ret = null;
			try
			{
				ret = (CE)this.GetField(6, rep);
			}
			catch(Exception e)
			{
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
        }

        /// <summary>
        /// The getter builds a CE array holding each current repetition of field 6, in order. It
        /// returns an empty array when the field has no repetitions.
        /// </summary>
        public CE[] GetShuRuMa()
        {
			CE[] ret = null;
			try
			{
				IType[] f = this.GetField(6);
				ret = new CE[f.Length];
				for(int i = 0; i < ret.Length; i++)
				{
					ret[i] = (CE)f[i];
				}
			}
			catch(HL7Exception e)
			{
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			catch(Exception e)
			{
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
        }

        /// <summary>
        /// Reports how many repetitions of field 6 exist. Indexes 0 up to this count minus 1 read
        /// existing values through GetShuRuMa(int) without adding one.
        /// </summary>
        public int ShuRuMaRepetitionsUsed
        {
            get
            {
                try
                {
                    return this.GetTotalFieldRepetitionsUsed(6);
                }
                catch(HL7Exception e)
                {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
            }
        }

        /// <summary>
        /// The getter reads field 7, a required XCN of up to 20 characters.
        /// </summary>
        public XCN XiuGaiRen
        {
            get
            {
               XCN ret = null;
               try
               {
                  ret = (XCN)this.GetField(7, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads field 8, a required TS of up to 26 characters.
        /// </summary>
        public TS XiuGaiSJ
        {
            get
            {
               TS ret = null;
               try
               {
                  ret = (TS)this.GetField(8, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads field 9, the last registered field, an optional IS of length 1.
        /// </summary>
        public IS XiTongBZ
        {
            get
            {
               IS ret = null;
               try
               {
                  ret = (IS)this.GetField(9, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }

        /// <summary>
        /// The getter reads repetition 0 of field 3, the same field and repetition that BianYiLBFL
        /// returns, and casts it to CE as registered.
        /// </summary>
        public CE BianYiLB
        {
            get
            {
               CE ret = null;
               try
               {
                  ret = (CE)this.GetField(3, 0);
               }
               catch(HL7Exception e)
               {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
               }
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
               return ret;
            }
        }
    }
}
