using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment {
///<summary>
///Represents the Z3S message segment (说明).
/// This segment has the following fields:</summary>
/// <list> 
/// <item>Z3S-1: zhongYaoTSYFID ("中药特殊用法ID") -  getZhongYaoTSYFID </item>
/// <item>Z3S-2: zhongYaoTSYFMC ("中药特殊用法名称") -  getZhongYaoTSYFMC </item>
/// <item>Z3S-3: zuoFeiBZ ("作废标志") -  getZuoFeiBZ </item>
/// <item>Z3S-4: shunXuHao ("顺序号") -  getShunXuHao </item>
/// <item>Z3S-5: menZhenSYBZ ("门诊使用标志") -  getMenZhenSYBZ </item>
/// <item>Z3S-6: zhuYuanSYBZ ("住院使用标志") -  getZhuYuanSYBZ </item>
/// <item>Z3S-7: shuRuMa ("输入码") -  getShuRuMa </item>
/// <item>Z3S-8: xiuGaiRen ("修改人") -  getXiuGaiRen </item>
/// <item>Z3S-9: xiuGaiSj ("修改时间") -  getXiuGaiSj </item>
/// <item>Z3S-10: yongYaoSm ("使用范围") -  getYongYaoSm </item>
/// <item>Z3S-11: caoYaoFLX ("草药方类型") -  getCaoYaoFLX </item>
///</list>
[Serializable]
public class Z3S : AbstractSegment {

    ///<summary> 
    /// Creates a new Z3S (说明) segment object that belongs to no message.
    ///</summary>
    public Z3S():
            this(null, null){
    }

    ///<summary> 
    /// Creates a new Z3S (说明) segment object that belongs to the given 
    /// message.
    ///<param name="parent">parent  The message to which this segment belongs.</param>
    ///<param name="factory">factory The factory to use to create model classes for fields.</param>
    public Z3S(NHapi.Base.Model.IGroup parent, IModelClassFactory factory):
            base(parent, factory){
       // Field order matters: each add call takes the next field number, so Z3S-1 is registered
       // first and the getters below read fields by that same position. Inserting or reordering a
       // line shifts every later field number.
       IMessage message = Message;
       try {
                  // Arguments are the datatype, whether the field is required, the maximum
                  // repetitions, the maximum length and the constructor arguments for the
                  // datatype. Here Z3S-1 is a required ST, at most one repetition, up to 10
                  // characters.
                  this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "中药特殊用法ID");
                  this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "中药特殊用法名称");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message}, "作废标志");
                  this.add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new Object[]{ message}, "顺序号");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
                  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "住院使用标志");
                  // A repetition limit of 0 marks Z3S-7 as repeating without a fixed cap, which is
                  // why it has indexed and array getters instead of a single property.
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
                  // Z3S-8 and Z3S-9 are required fields, like Z3S-1 and Z3S-3; the other fields
                  // are optional.
                  this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message}, "修改人");
                  this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message}, "修改时间");
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 20, new Object[]{ message}, "使用范围");
                  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "草药方类型");
       } catch(HL7Exception e) {
          // A failed add is only logged, so the segment is still constructed but holds just the
          // fields added before the failure, and getters for later fields will then fail.
          HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
       }
    }



    ///<summary>
    /// Returns
    /// Z3S-1: "中药特殊用法ID".  This is a mandatory field, is of type ST and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.ST ZhongYaoTSYFID { 
		get{
		   NHapi.Model.V24.Datatype.ST ret = null;
		   try {
		      // Repetition 0 is the first occurrence; the cast assumes the type registered for
		      // field 1 in the constructor.
		      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
		   } catch (HL7Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            // Every read failure is logged and then rethrown wrapped in a plain Exception, so
            // callers see one exception type whatever the cause.
            throw new System.Exception("An unexpected error ocurred", e);
	      } catch (System.Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred", e);
		   }
		   // When the read succeeds, this returns the field object held by the segment rather than
		   // a copy of its text.
		   return ret;
   	}
   }
    ///<summary>
    /// Returns
    /// Z3S-2: "中药特殊用法名称".  This is a optional field, is of type ST and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.ST ZhongYaoTSYFMC { 
		get{
		   NHapi.Model.V24.Datatype.ST ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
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
    /// Z3S-3: "作废标志".  This is a mandatory field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM ZuoFeiBZ { 
		get{
		   NHapi.Model.V24.Datatype.NM ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.NM)this.GetField(3, 0);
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
    /// Z3S-4: "顺序号".  This is a optional field, is of type SI and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.SI ShunXuHao { 
		get{
		   NHapi.Model.V24.Datatype.SI ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.SI)this.GetField(4, 0);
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
    /// Z3S-5: "门诊使用标志".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM MenZhenSYBZ { 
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
    /// Z3S-6: "住院使用标志".  This is a optional field, is of type NM and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.NM ZhuYuanSYBZ { 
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
    /// Z3S-7: "输入码" (repetition 
    ///0).
    /// This is a optional field, is of type CE and is a repeating field.
    ///</summary>
    ///<param name="rep">rep The repetition index (zero-based) to be retrieved.</param>
    public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep){
		NHapi.Model.V24.Datatype.CE ret = null;
		try {
		   // Only one catch is needed here because HL7Exception is also a System.Exception; the
		   // behaviour matches the two-catch getters.
		   ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
		} catch (System.Exception e) {
           HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
           throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
    }
   	
    ///<summary>
    /// Returns
    /// all repetitions of '输入码' (shuRuMa)
    ///</summary>
    public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
		NHapi.Model.V24.Datatype.CE[] ret = null;
		try {
		   // This returns the repetitions currently in the segment, so the array is empty when the
		   // message has no Z3S-7 values.
		   NHapi.Base.Model.IType[] t =  this.GetField(7);
		   ret = new NHapi.Model.V24.Datatype.CE[t.Length];
		   for (int i=0; i<ret.Length; i++) {
		      // Each element is cast to CE because Z3S-7 was registered as CE; a change of type in
		      // the constructor must also change this cast.
		      ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
		   }
		} catch (HL7Exception e) {
         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
         throw new System.Exception("An unexpected error ocurred", e);
	   }catch (System.Exception e) {
         HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
         throw new System.Exception("An unexpected error ocurred", e);
	   }
		return ret;
    }
	
    /// Returns count of non-empty repetitions of Z3S-7: "输入码" (shuRuMa)
    public int ShuRuMaRepetitionsUsed { 
		get{
		   int ret = 0;
			try {
			    // This counts the repetitions actually present, not the repetition limit, which is
			    // 0 for this field.
			    ret = this.GetTotalFieldRepetitionsUsed(7);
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
    /// Z3S-8: "修改人".  This is a mandatory field, is of type XCN and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
		get{
		   NHapi.Model.V24.Datatype.XCN ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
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
    /// Z3S-9: "修改时间".  This is a mandatory field, is of type TS and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.TS XiuGaiSj { 
		get{
		   NHapi.Model.V24.Datatype.TS ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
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
    /// Z3S-10: "使用范围".  This is a optional field, is of type CE and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CE YongYaoSm { 
		get{
		   NHapi.Model.V24.Datatype.CE ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(10, 0);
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
    /// Z3S-11: "草药方类型".  This is a optional field, is of type CE and is a non-repeating field. 
    ///</summary>
    public NHapi.Model.V24.Datatype.CE CaoYaoFLX { 
		get{
		   NHapi.Model.V24.Datatype.CE ret = null;
		   try {
		      ret = (NHapi.Model.V24.Datatype.CE)this.GetField(11, 0);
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
