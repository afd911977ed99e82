/*
 * Defines a custom HL7 v2.4 segment with nine fields, each a standard v2.4 data type, and exposes
 * typed read access to them. The constructor registers the fields with the AbstractSegment base,
 * and the order of those add calls fixes each field's number. Every getter asks the base for a
 * field by that number and casts the result to the type registered for it. Field 5 is the only
 * repeatable field, so it gets an indexed getter, an all-repetitions getter and a repetition
 * count; every other field is read as its first repetition. Lookup failures are logged and
 * rethrown as a plain System.Exception that wraps the cause.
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
    ///Represents an HL7 Z8F message segment. This segment has the following fields:<p></p>
    /// <ul>
    /// <li>Z8F.1: BianYiYYID (变异原因ID) </li>
    /// <li>Z8F.2: BianYiYYMS (变异原因描述) </li>
    /// <li>Z8F.3: ZuoFeiBZ (作废标志) </li>
    /// <li>Z8F.4: ShunXuHao (顺序号) </li>
    /// <li>Z8F.5: ShuRuMa (输入码) repeatable</li>
    /// <li>Z8F.6: XiuGaiRen (修改人) </li>
    /// <li>Z8F.7: XiuGaiSJ (修改时间) </li>
    /// <li>Z8F.8: XiTongBZ (系统标志) </li>
    /// <li>Z8F.9: BianYiLB (变异类别) </li>
    /// </ul>
    ///</summary>
    [Serializable]
    public class Z8F : AbstractSegment
    {
        /** 
        * Creates a new Z8F segment
        */
        public Z8F() : this(null, null) { }
        /** 
        * Creates a new Z8F segment
        */
        public Z8F(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            // The owning message is the single constructor argument handed to every field type
            // registered below, so each field instance is tied to the same message as this
            // segment.
            IMessage message = this.Message;
            try
            {
               // Arguments are the data type, whether the field is required, the maximum
               // repetitions, the maximum length and the field's description. Field numbers are
               // 1-based and follow call order, so this call becomes field 1: a required ST of at
               // most 10 characters, allowed once.
               this.add(typeof(ST), true, 1, 10, new System.Object[]{message}, "变异原因ID");
               this.add(typeof(ST), true, 1, 200, new System.Object[]{message}, "变异原因描述");
               this.add(typeof(NM), true, 1, 1, new System.Object[]{message}, "作废标志");
               this.add(typeof(SI), false, 1, 6, new System.Object[]{message}, "顺序号");
               // A maximum repetition count of 0 follows the HAPI convention for unbounded
               // repetition, which is why field 5 has the array and count accessors further down.
               this.add(typeof(CE), false, 0, 100, new System.Object[]{message}, "输入码");
               this.add(typeof(XCN), true, 1, 20, new System.Object[]{message}, "修改人");
               this.add(typeof(TS), true, 1, 26, new System.Object[]{message}, "修改时间");
               this.add(typeof(IS), false, 1, 1, new System.Object[]{message}, "系统标志");
               this.add(typeof(CE), false, 1, 100, new System.Object[]{message}, "变异类别");
            }
            catch(HL7Exception e)
            {
                // A failure is only logged and not rethrown. Construction still completes, but the
                // fields registered after the failing call are missing, and the getters for them
                // then fail at read time.
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
            }
        }

        /// <summary>
        /// The getter reads repetition 0 of field 1. The cast holds only while field 1 stays
        /// registered as ST, so reordering the add calls breaks this and every following getter.
        /// </summary>
        public ST BianYiYYID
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
                    // The HL7Exception is caught before the general handler. Both paths log and
                    // wrap the cause in a plain System.Exception, so callers see one exception
                    // type whatever went wrong.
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
        /// The getter reads repetition 0 of field 2, a required ST of up to 200 characters.
        /// </summary>
        public ST BianYiYYMS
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
        /// The getter reads field 3, registered as NM with a maximum length of 1, so a valid value
        /// is a single digit.
        /// </summary>
        public NM ZuoFeiBZ
        {
            get
            {
               NM ret = null;
               try
               {
                  ret = (NM)this.GetField(3, 0);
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
        /// The getter reads field 4, an optional SI of up to 6 characters.
        /// </summary>
        public SI ShunXuHao
        {
            get
            {
               SI ret = null;
               try
               {
                  ret = (SI)this.GetField(4, 0);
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
        /// The rep argument is zero-based. By the AbstractSegment convention, asking for rep equal
        /// to the current count appends a new empty repetition, and a higher index fails. This
        /// method has one catch for every exception type rather than the two-step handling used
        /// elsewhere.
        /// </summary>
        public CE GetShuRuMa(int rep)
        { 
			CE ret = null;
			try
			{
				ret = (CE)this.GetField(5, rep);
			}
			catch(Exception e)
			{
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
        }

        /// <summary>
        /// The getter copies every current repetition of field 5 into a CE array of the same
        /// length. With no repetitions present it returns an empty array, not null.
        /// </summary>
        public CE[] GetShuRuMa()
        {
			CE[] ret = null;
			try
			{
				IType[] f = this.GetField(5);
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
        /// The count of field 5 repetitions present. Valid indexes for GetShuRuMa(int) without
        /// growing the field run from 0 to this value minus 1.
        /// </summary>
        public int ShuRuMaRepetitionsUsed
        {
            get
            {
                try
                {
                    return this.GetTotalFieldRepetitionsUsed(5);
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
        /// The getter reads field 6, a required XCN of up to 20 characters.
        /// </summary>
        public XCN XiuGaiRen
        {
            get
            {
               XCN ret = null;
               try
               {
                  ret = (XCN)this.GetField(6, 0);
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
        /// The getter reads field 7, a required TS of up to 26 characters.
        /// </summary>
        public TS XiuGaiSJ
        {
            get
            {
               TS ret = null;
               try
               {
                  ret = (TS)this.GetField(7, 0);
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
        /// The getter reads field 8, an optional IS of length 1.
        /// </summary>
        public IS XiTongBZ
        {
            get
            {
               IS ret = null;
               try
               {
                  ret = (IS)this.GetField(8, 0);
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
        /// The getter reads field 9, an optional CE of up to 100 characters and the last field
        /// registered.
        /// </summary>
        public CE BianYiLB
        {
            get
            {
               CE ret = null;
               try
               {
                  ret = (CE)this.GetField(9, 0);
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
