/*
 * Defines a custom HL7 v2.4 segment of five fields and gives typed read access to them. The
 * constructor registers each field with the base segment, and the order of those registrations
 * sets the field numbers. Each property reads the first repetition of one field by that number and
 * casts it to the type registered for it. Any failure during a read is logged and then rethrown as
 * a plain System.Exception.
 */
namespace NHapi.Model.V24.Segment
{
    using System;
    using NHapi.Base;
    using NHapi.Base.Log;
    using NHapi.Base.Model;
    using NHapi.Base.Parser;
    using NHapi.Model.V24.Datatype;

    ///<summary>
    /// Represents an HL7 Z6L message segment (Extended accession modification). This segment has the following fields:<br> 
    /// 0: JianYanXM (检验项目) <b> </b><br> 
    /// 1: ShiYanXM (试验项目) <b> </b><br> 
    /// 2: ZuoFeiBZ (作废标志) <b>optional </b><br> 
    /// 3: XiuGaiRen (修改人) <b> </b><br> 
    /// 4: XiuGaiSJ (修改时间) <b>optional </b><br> 
    ///</summary>
    [Serializable]
    public class Z6L : AbstractSegment {

        ///<summary>
        /// Creates a new Z6L (Extended accession modification) segment object 
        /// </summary>
        public Z6L() : 
                this(null,null){
        }

        /// <summary>
        /// This constructor registers all five fields; the parameterless one passes it a null
        /// parent and factory.
        /// </summary>
        public Z6L(IGroup parent, IModelClassFactory factory) : 
                base(parent, factory) {
           // The owning message is fetched once and passed as the only constructor argument for
           // each field's datatype instance.
           IMessage message = Message;
           try {
               // The arguments are: datatype, required flag, maximum repetitions, maximum length,
               // constructor arguments and description. This first call becomes field 1, so moving
               // or removing any add call shifts the numbers the getters below rely on.
               this.add(typeof(CE), true, 1, 100, new System.Object[]{ (message)}, "检验项目");

               this.add(typeof(CE), true, 1, 100, new System.Object[]{ (message)}, "试验项目");

               // Field 3 is optional, allows one repetition and has a maximum length of 1.
               this.add(typeof(NM), false, 1, 1, new System.Object[]{ (message)}, "作废标志");

               // Field 4 is required, with a maximum length of 20.
               this.add(typeof(XCN), true, 1, 20, new System.Object[]{ (message)}, "修改人");

               this.add(typeof(TS), false, 1, 26, new System.Object[]{ (message)}, "修改时间");

              } catch(HL7Exception he) {
                 // The exception is logged and not rethrown. The segment is still created, holding
                 // only the fields registered before the failing call, so later getters for the
                 // missing fields will throw.
                 HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, he);
              }

           }

        ///<summary>
        /// Returns JianYanXM (检验项目).
        ///</summary>
        public CE JianYanXM { 
            get { 
                CE ret = null;
                try {
                    // Field number 1 is one-based and repetition 0 is the first occurrence. The CE
                    // cast must match the type registered first in the constructor, or an
                    // InvalidCastException is raised and caught by the general handler below.
                    ret = (CE)this.GetField(1, 0);
                }
                catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    // An HL7Exception is wrapped in System.Exception here, so callers of this
                    // getter never receive an HL7Exception directly.
                    throw new System.Exception("An unexpected error ocurred",e);
                } catch (Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
                // This line is reached only when GetField and the cast both succeed.
                return ret;
            }
        }

        ///<summary>
        /// Returns ShiYanXM (试验项目).
        ///</summary> 
        public CE ShiYanXM { 
            get { 
                CE ret = null;
                try {
                    // Field 2 is the second add call, registered as CE.
                    ret = (CE)this.GetField(2, 0);
                }
                catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                } catch (Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
                return ret;
            }
        }

        ///<summary>
        /// Returns ZuoFeiBZ (作废标志).
        ///</summary> 
        public NM ZuoFeiBZ { 
            get { 
                NM ret = null;
                try {
                    // Field 3 is registered as NM, so the cast matches the third add call.
                    ret = (NM)this.GetField(3, 0);
                }
                catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                } catch (Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
                return ret;
            }
        }

        ///<summary>
        /// Returns XiuGaiRen (修改人).
        ///</summary> 
        public XCN XiuGaiRen { 
            get { 
                XCN ret = null;
                try {
                    // Field 4 is registered as XCN in the constructor, and this cast depends on
                    // that order.
                    ret = (XCN)this.GetField(4, 0);
                }
                catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                } catch (Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
                return ret;
            }
        }

        ///<summary>
        /// Returns XiuGaiSJ (修改时间).
        ///</summary> 
        public TS XiuGaiSJ { 
            get { 
                TS ret = null;
                try {
                    // Field 5 is the last add call, registered as TS. It is optional, but its
                    // first repetition is still read by index 0.
                    ret = (TS)this.GetField(5, 0);
                }
                catch (HL7Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred",e);
                } catch (Exception e) {
                    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
                }
                return ret;
            }
        }

    }
}
