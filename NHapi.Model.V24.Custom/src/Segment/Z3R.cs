using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment {
///<summary>
///Represents the Z3R message segment (药品库存信息). This segment has the following fields:</summary>
/// <list> 
/// <item>Z3R-1: yaoPinKcID ("主键") -  getYaoPinKcID </item>
/// <item>Z3R-2: yingYongXx ("应用信息") -  getYingYongXx </item>
/// <item>Z3R-3: yaoPin ("药品") -  getYaoPin </item>
/// <item>Z3R-4: zhangMianKc ("帐面库存") -  getZhangMianKc </item>
/// <item>Z3R-5: shiJiKc ("实际库存") -  getShiJiKc </item>
/// <item>Z3R-6: yiShouWfSl ("已收未发数量") -  getYiShouWfSl </item>
/// <item>Z3R-7: xuNiKcSl ("虚拟库存数量") -  getXuNiKcSl </item>
/// <item>Z3R-8: yuanQu ("院区") -  getYuanQu </item>
/// <item>Z3R-9: yaoPinBzXx ("药品包装信息") -  getYaoPinBzXx </item>
/// <item>Z3R-10: gengXinSj ("更新时间") -  getGengXinSj </item>
/// <item>Z3R-11: shiYongPL ("使用频率") -  getShiYongPL </item>
///</list>
public class Z3R : AbstractSegment {

    ///<summary> 
    /// Creates a new Z3R (药品库存信息) segment object that belongs to no message.
    ///</summary>
    public Z3R():
            this(null, null){
    }

    ///<summary> 
    /// Creates a new Z3R (药品库存信息) segment object that belongs to the given 
    /// message.
    ///<param name="parent">parent  The message to which this segment belongs.</param>
    ///<param name="factory">factory The factory to use to create model classes for fields.</param>
    public Z3R(NHapi.Base.Model.IGroup parent, IModelClassFactory factory):
            base(parent, factory){
       // As in Z3S, each add call takes the next field number, so this order fixes the numbers
       // used by the getters below.
       IMessage message = Message;
       try {
                  this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "主键");
                  // Z3R-2, Z3R-3, Z3R-8 and Z3R-9 are registered with a repetition limit of 0,
                  // meaning repeating. Their properties read only repetition 0 and offer no way to
                  // reach later repetitions.
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "应用信息");
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "药品");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "帐面库存");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "实际库存");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "已收未发数量");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 10, new Object[]{ message}, "虚拟库存数量");
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 50, new Object[]{ message}, "院区");
                  // Z3R-9 uses CQ, a quantity with units, unlike the other quantity fields, which
                  // are plain NM numbers.
                  this.add(typeof(NHapi.Model.V24.Datatype.CQ), false, 0, 50, new Object[]{ message}, "药品包装信息");
                  this.add(typeof(NHapi.Model.V24.Datatype.TS), false, 1, 26, new Object[]{ message}, "更新时间");
                  // Z3R-1 is the only required field in this segment; the other fields here are
                  // optional.
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 2, new Object[]{ message}, "使用频率");
       } catch(HL7Exception e) {
          // The error is logged and swallowed, so a partly built Z3R can still reach callers with
          // fewer fields registered.
          HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
    }



    ///<summary>
    /// Returns
    /// Z3R-1: "主键".  This is a mandatory field, is of type ST and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.ST YaoPinKcID { 
		get{
		   NHapi.Model.V24.Datatype.ST ret = null;
		   try {
		      // Reads the first repetition of Z3R-1; the cast relies on the ST type given for it
		      // in the constructor.
		      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            // A read failure is logged and then rethrown wrapped in a plain Exception, matching
            // every other getter in both segments.
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-2: "应用信息" (repetition 0).  This is a optional field, is of type CE and is a repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CE YingYongXx { 
		get{
		   NHapi.Model.V24.Datatype.CE ret = null;
		   try {
		      // Only repetition 0 of the repeating Z3R-2 field is read here, so any later
		      // repetitions are not returned by this property.
		      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-3: "药品" (repetition 0).  This is a optional field, is of type CE and is a repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CE YaoPin { 
		get{
		   NHapi.Model.V24.Datatype.CE ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(3, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-4: "帐面库存".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM ZhangMianKc { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(4, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-5: "实际库存".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM ShiJiKc { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-6: "已收未发数量".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM YiShouWfSl { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-7: "虚拟库存数量".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM XuNiKcSl { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(7, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-8: "院区" (repetition 0).  This is a optional field, is of type CE and is a repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CE YuanQu { 
		get{
		   NHapi.Model.V24.Datatype.CE ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-9: "药品包装信息" (repetition 0).  This is a optional field, is of type CQ and is a repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CQ YaoPinBzXx { 
		get{
		   NHapi.Model.V24.Datatype.CQ ret = null;
		   try {
		      // The cast to CQ must match the type registered for field 9; changing one without
		      // the other makes this getter throw.
		      ret = (NHapi.Model.V24.Datatype.CQ)this.GetField(9, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-10: "更新时间".  This is a optional field, is of type TS and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.TS GengXinSj { 
		get{
		   NHapi.Model.V24.Datatype.TS ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(10, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3R-11: "使用频率".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM ShiYongPL { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      // Field 11 is the last one added; reading an index above 11 is outside the fields
		      // this segment defines.
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(11, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   return ret;
   	}
   }


}
}
