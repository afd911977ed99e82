using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

	///<summary>
	/// Represents a Z3P message segment, the entry that MFN_Z3P_Nofification carries after its MFE.
	/// No source describes Z3P's own fields, so it has the fields its neighbouring master-file
	/// segments share:
    ///     <li>Z3P-1: ID (ST) <b>required </b>
    ///     <li>Z3P-2: 名称 (ST) <b>optional </b>
    ///     <li>Z3P-3: 作废标志 (NM) <b>optional </b>
    ///     <li>Z3P-4: 输入码 (CE) <b>optional repeating</b>
    ///     <li>Z3P-5: 修改人 (XCN) <b>optional </b>
    ///     <li>Z3P-6: 修改时间 (TS) <b>optional </b>
    /// </ul>
	///</summary>
	[Serializable]
	public class Z3P : AbstractSegment {

        /** 
        * Creates a new Z3P Segment
        */
        public Z3P() : 
                this(null, null) {
        }

        /** 
        * Creates a new Z3P Segment
        */
        public Z3P(IGroup parent, IModelClassFactory factory) : base(parent, factory){
           IMessage message = Message;
            try {
                this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "ID");
                this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "名称");
                this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "作废标志");
                this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "输入码");
                this.add(typeof(XCN), false, 1, 20, new Object[]{ message}, "修改人");
                this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "修改时间");
            } catch (HL7Exception e) {
                HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + this.GetType().Name, e);
            }
        }

        ///<summary>
        /// Returns Z3P-1: "ID" - creates it if necessary
        ///</summary>
        public ST ID { 
            get{
               ST ret = null;
               try {
                  ret = (ST)this.GetField(1, 0);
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
        /// Returns Z3P-2: "名称" - creates it if necessary
        ///</summary>
        public ST MingCheng { 
            get{
               ST ret = null;
               try {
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
        /// Returns Z3P-3: "作废标志" - creates it if necessary
        ///</summary>
        public NM ZuoFeiBiaoZi { 
            get{
               NM ret = null;
               try {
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
        /// Returns a single repetition of Z3P-4: "输入码" - creates it if necessary
        ///</summary>
        public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				ret = (CE)this.GetField(4, rep);
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
        }

        ///<summary>
        /// Returns Z3P-5: "修改人" - creates it if necessary
        ///</summary>
        public XCN XiuGaiRen { 
            get{
               XCN ret = null;
               try {
                  ret = (XCN)this.GetField(5, 0);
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
        /// Returns Z3P-6: "修改时间" - creates it if necessary
        ///</summary>
        public TS XiuGaiShiJian { 
            get{
               TS ret = null;
               try {
                  ret = (TS)this.GetField(6, 0);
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

}
}
