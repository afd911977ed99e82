/*
 * Builds a custom HL7 v2.4 segment of 25 fields on top of the NHapi segment base. The constructor
 * registers each field's datatype, required flag, repetition limit and maximum length in a fixed
 * order, and that order sets the 1-based field numbers the accessors pass to GetField. Each
 * accessor fetches repetition 0 of its field, or a chosen repetition for the sixth field, and
 * casts it to the datatype registered at that position, so the add order and the accessor numbers
 * must change together. A failure while fetching is logged through HapiLogFactory and rethrown
 * wrapped in System.Exception, while a failure while registering is only logged.
 */
using System;
using NHapi.Base.Parser;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{
///<summary>
///Represents the Z6I message segment.
/// This segment has the following fields:<ol>
///<li>JIAN_CHA_XM_ID (ST) <b> </b> </li>
///<li>JIAN_CHA_XM_MC (ST) <b> </b> </li>
///<li>JIAN_CHA_XM_JC (ST) <b>optional </b> </li>
///<li>JIAN_CHA_LX (CE) <b> </b> </li>
///<li>ZHI_XING_KS (CE) <b>optional </b> </li>
///<li>SHU_RU_MA (CE) <b>optional repeating</b> </li>
///<li>FU_LEI_ID (ST) <b>optional </b> </li>
///<li>MO_JI_BZ (NM) <b>optional </b> </li>
///<li>YUAN_QU_SY (NM) <b>optional </b> </li>
///<li>MEN_ZHEN_SY (NM) <b>optional </b> </li>
///<li>ZHU_YUAN_SY (NM) <b>optional </b> </li>
///<li>ZUO_FEI_BZ (NM) <b>optional </b> </li>
///<li>HUA_JIA_BZ (NM) <b>optional </b> </li>
///<li>MO_BAN_DM (NM) <b>optional </b> </li>
///<li>JIAN_CHA_SM (ST) <b>optional </b> </li>
///<li>DAO_YI_SM (ST) <b>optional </b> </li>
///<li>YU_YUE_BZ (NM) <b>optional </b> </li>
///<li>BU_WEI_JJBZ (NM) <b>optional </b> </li>
///<li>YOU_XIAO_BW_SL (NM) <b>optional </b> </li>
///<li>DANG_QIAN_ZD_YYBZ (NM) <b>optional </b> </li>
///<li>BU_WEI_FGBZ (NM) <b>optional </b> </li>
///<li>TI_JIAN_SY (NM) <b>optional </b> </li>
///<li>XIU_GAI_REN (XCN) <b> </b> </li>
///<li>XIU_GAI_SJ (TS) <b> </b> </li>
///<li>YI_ZHU_LB (CE) <b>optional </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z6I : AbstractSegment {
    /** 
    * Creates a new Z6I Segment
    */
    public Z6I() : this(null, null) {}

    /// <summary>
    /// Both constructors end here, and the parameterless one passes a null parent and factory. The
    /// base constructor runs first, which gives the Message used below as the single constructor
    /// argument for every field datatype.
    /// </summary>
    public Z6I(IGroup parent, IModelClassFactory factory) : base(parent, factory){
       // Read once and reused for all 25 registrations, so every field datatype is built with the
       // same message object.
       IMessage message = Message;
       try {
          // Field 1 is required, allows one repetition and takes up to 10 characters. The
          // arguments are datatype, required flag, maximum repetitions, maximum length, datatype
          // constructor arguments and description. JianChaXmId relies on this being the first add.
          this.add(typeof(ST), true, 1, 10, new Object[]{ message}, "");
          this.add(typeof(ST), true, 1, 100, new Object[]{ message}, "");
          this.add(typeof(ST), false, 1, 100, new Object[]{ message}, "");
          // Field 4 is the first required CE; the required fields are 1, 2, 4, 23 and 24, and
          // every other field is registered as optional.
          this.add(typeof(CE), true, 1, 100, new Object[]{ message}, "");
          this.add(typeof(CE), false, 1, 100, new Object[]{ message}, "");
          // Field 6 is the only field with a repetition limit of 0, which the NHapi base treats as
          // no limit. That is why it has an indexed getter, an array getter and a repetition count
          // instead of a single property.
          this.add(typeof(CE), false, 0, 100, new Object[]{ message}, "");
          this.add(typeof(ST), false, 1, 10, new Object[]{ message}, "");
          // Fields 8 to 14 are optional NM fields with length 1, so each may hold only one
          // character, for example a single digit such as 0 or 1.
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          // Fields 15 and 16 allow the longest values in the segment, 250 characters each.
          this.add(typeof(ST), false, 1, 250, new Object[]{ message}, "");
          this.add(typeof(ST), false, 1, 250, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          // Field 19 is the only NM field registered with length 6 instead of 1.
          this.add(typeof(NM), false, 1, 6, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "");
          // Fields 23 and 24 are required. Together with field 25 they are the only registrations
          // that pass a non-empty description.
          this.add(typeof(XCN), true, 1, 20, new Object[]{ message}, "修改人");
          this.add(typeof(TS), true, 1, 26, new Object[]{ message}, "修改时间");
          // Last registration, so this is field 25. A field appended after it would become 26 and
          // needs a matching accessor that uses that number.
          this.add(typeof(CE), false, 1, 50, new Object[]{ message}, "医嘱类别");
       } catch(HL7Exception e) {
          // Construction still completes when an add throws, because the error is only logged. Any
          // field after the failing add is left unregistered.
          HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + this.GetType().Name, e);
       }
    }

    ///<summary>
    /// Returns
    /// JIAN_CHA_XM_ID (检查细项ID) - creates it if necessary<p>
    ///</summary>
    public ST JianChaXmId { 
        // ret starts as null, but every path either assigns it from the cast or throws, so the
        // initial null is never returned through an error path.
        get{

        ST ret = null;
        try {
                // Field numbers are 1-based and follow the add order in the constructor.
                // Repetition 0 is the first occurrence, which the summary says is created if
                // absent.
                IType result = this.GetField(1, 0);
            // The cast holds only while field 1 stays registered as ST. If that type changes
            // without this line, the resulting InvalidCastException reaches the general catch and
            // is wrapped.
            ret = (ST)result;
        } catch(HL7Exception e){
            // HL7Exception is caught before Exception because C# does not allow a general catch
            // ahead of a more specific one. Both branches log and wrap in the same way.
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            // The original exception is kept as InnerException, so a caller must look there to
            // find the HL7 cause.
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// JIAN_CHA_XM_MC (检查细项名称) - creates it if necessary<p>
    ///</summary>
    public ST JianChaXmMc { 
        get{

        ST ret = null;
        try {
                // Field 2 is the second add: a required ST of up to 100 characters.
                IType result = this.GetField(2, 0);
            ret = (ST)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// JIAN_CHA_XM_JC (检查细项简称) - creates it if necessary<p>
    ///</summary>
    public ST JianChaXmJc { 
        get{

        ST ret = null;
        try {
                // Field 3 is optional, but the getter does not check whether a value was parsed
                // and always asks for repetition 0.
                IType result = this.GetField(3, 0);
            ret = (ST)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// JIAN_CHA_LX (检查类型) - creates it if necessary<p>
    ///</summary>
    public CE JianChaLx { 
        get{

        CE ret = null;
        try {
                // Field 4 is a CE, a composite coded type, so callers read its components rather
                // than a single string.
                IType result = this.GetField(4, 0);
            ret = (CE)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// ZHI_XING_KS (执行科室) - creates it if necessary<p>
    ///</summary>
    public CE ZhiXingKs { 
        get{

        CE ret = null;
        try {
                // Field 5 is an optional CE and follows the same pattern as JianChaLx with the
                // next field number.
                IType result = this.GetField(5, 0);
            ret = (CE)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// SHU_RU_MA (输入码) - creates it if necessary<p>
    /// Repeating field - use other override to specify repetition
    ///</summary>
    public CE GetShuRuMa(int rep) { 
        // Unlike the other getters, this one has only the general catch. That catch also takes
        // HL7Exception, so the logging and wrapping are unchanged.
        CE ret = null;
        try {
            // rep is a zero-based repetition index. For example, with two values parsed, rep 0 and
            // rep 1 return them in order.
            IType result = this.GetField(6, rep);
            ret = (CE)result;
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
    }

    ///<summary>
    /// Returns
    /// SHU_RU_MA (输入码) - creates it if necessary<p>
    /// Repeating field - use other override to specify repetition
    ///</summary>
    public CE[] GetShuRuMa() {
        // Returns only the repetitions the base reports for field 6 instead of creating any.
        CE[] ret = null;
        try {
            // GetField without a repetition returns every current repetition as IType[], in order.
            IType[] t = this.GetField(6);
            // A new array is built, so replacing its entries does not change the array returned by
            // GetField. The loop copies t.Length entries, so a field with no repetitions gives a
            // zero-length array.
            ret = new CE[t.Length];
            for (int i = 0; i < ret.Length; i++) {
                // Each cast holds because field 6 was registered as CE.
                ret[i] = (CE)t[i];
            }
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
    }

    ///<summary>
    ///Returns the number of repetitions of SHU_RU_MA
    ///</summary>
    public int ShuRuMaRepetitionsUsed { 
        get {
            // The -1 is never returned, because both catch branches throw. A returned value always
            // comes from the base count.
            int reps = -1;
        try { 
            // This count bounds calls to GetShuRuMa(int). With a count of 3, the existing indexes
            // are 0, 1 and 2.
            reps = this.GetTotalFieldRepetitionsUsed(6); 
        } catch (HL7Exception e) { 
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e); 
            throw new System.Exception("An unexpected error ocurred",e); 
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return reps;
        }
    }

    ///<summary>
    /// Returns
    /// FU_LEI_ID (附类ID) - creates it if necessary<p>
    ///</summary>
    public ST FuLeiId { 
        get{

        ST ret = null;
        try {
                // Field 7 is an optional ST with the same 10-character cap as field 1.
                IType result = this.GetField(7, 0);
            ret = (ST)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// MO_JI_BZ (模记标志) - creates it if necessary<p>
    ///</summary>
    public NM MoJiBz { 
        get{

        NM ret = null;
        try {
                // Field 8 is the first of the single-character NM fields registered together in
                // the constructor.
                IType result = this.GetField(8, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// YUAN_QU_SY (院区适用) - creates it if necessary<p>
    ///</summary>
    public NM YuanQuSy { 
        get{

        NM ret = null;
        try {
                // Field 9 is an optional NM of length 1.
                IType result = this.GetField(9, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// MEN_ZHEN_SY (门诊适用) - creates it if necessary<p>
    ///</summary>
    public NM MenZhenSy { 
        get{

        NM ret = null;
        try {
                // Field 10 uses the same NM registration as fields 8 and 9.
                IType result = this.GetField(10, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// ZHU_YUAN_SY (住院适用) - creates it if necessary<p>
    ///</summary>
    public NM ZhuYuanSy { 
        get{

        NM ret = null;
        try {
                // Field 11 is an optional NM of length 1, read at repetition 0.
                IType result = this.GetField(11, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// ZUO_FEI_BZ (作废标志) - creates it if necessary<p>
    ///</summary>
    public NM ZuoFeiBz { 
        get{

        NM ret = null;
        try {
                // Field 12 is an optional NM of length 1.
                IType result = this.GetField(12, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// HUA_JIA_BZ (划价标志) - creates it if necessary<p>
    ///</summary>
    public NM HuaJiaBz { 
        get{

        NM ret = null;
        try {
                // Field 13 is an optional NM of length 1.
                IType result = this.GetField(13, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// MO_BAN_DM (模板代码) - creates it if necessary<p>
    ///</summary>
    public NM MoBanDm { 
        get{

        NM ret = null;
        try {
                // Field 14 is the last of the run of length-1 NM fields that starts at field 8.
                IType result = this.GetField(14, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// JIAN_CHA_SM (检查说明) - creates it if necessary<p>
    ///</summary>
    public ST JianChaSm { 
        get{

        ST ret = null;
        try {
                // Field 15 is an optional ST of up to 250 characters.
                IType result = this.GetField(15, 0);
            ret = (ST)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// DAO_YI_SM (到医说明) - creates it if necessary<p>
    ///</summary>
    public ST DaoYiSm { 
        get{

        ST ret = null;
        try {
                // Field 16 is the second 250-character ST, registered right after field 15.
                IType result = this.GetField(16, 0);
            ret = (ST)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// YU_YUE_BZ (预约标志) - creates it if necessary<p>
    ///</summary>
    public NM YuYueBz { 
        get{

        NM ret = null;
        try {
                // Field 17 starts a second run of length-1 NM fields, broken only by field 19.
                IType result = this.GetField(17, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// BU_WEI_JJBZ (部位及禁标志) - creates it if necessary<p>
    ///</summary>
    public NM BuWeiJJBZ { 
        get{

        NM ret = null;
        try {
                // Field 18 is an optional NM of length 1.
                IType result = this.GetField(18, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// YOU_XIAO_BW_SL (有效部位数量) - creates it if necessary<p>
    ///</summary>
    public NM YouXiaoBwSl { 
        get{

        NM ret = null;
        try {
                // Field 19 is the NM registered with length 6, so it can carry a multi-digit
                // number such as 123456.
                IType result = this.GetField(19, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// DANG_QIAN_ZD_YYBZ (当前诊断与院别) - creates it if necessary<p>
    ///</summary>
    public NM DangQianZdYYBZ { 
        get{

        NM ret = null;
        try {
                // Field 20 is an optional NM of length 1.
                IType result = this.GetField(20, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// BU_WEI_FGBZ (部位分割标志) - creates it if necessary<p>
    ///</summary>
    public NM BuWeiFGBZ { 
        get{

        NM ret = null;
        try {
                // Field 21 is an optional NM of length 1.
                IType result = this.GetField(21, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// TI_JIAN_SY (体检使用) - creates it if necessary<p>
    ///</summary>
    public NM TiJianSy { 
        get{

        NM ret = null;
        try {
                // Field 22 is the last NM field in the segment.
                IType result = this.GetField(22, 0);
            ret = (NM)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// XIU_GAI_REN (修改人) - creates it if necessary<p>
    ///</summary>
    public XCN XiuGaiRen { 
        get{

        XCN ret = null;
        try {
                // Field 23 is an XCN, a composite person type, and is one of the required fields.
                IType result = this.GetField(23, 0);
            ret = (XCN)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// XIU_GAI_SJ (修改时间) - creates it if necessary<p>
    ///</summary>
    public TS XiuGaiSJ { 
        get{

        TS ret = null;
        try {
                // Field 24 holds a TS, the HL7 timestamp type, registered as required with length
                // 26.
                IType result = this.GetField(24, 0);
            ret = (TS)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

    ///<summary>
    /// Returns
    /// YI_ZHU_LB (医嘱类别) - creates it if necessary<p>
    ///</summary>
    public CE YiZhuLB { 
        get{

        CE ret = null;
        try {
                // Field 25 is the final registration, so its number equals the total count of adds
                // in the constructor.
                IType result = this.GetField(25, 0);
            ret = (CE)result;
        } catch(HL7Exception e){
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        } catch (Exception e) {
            HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
            throw new System.Exception("An unexpected error ocurred",e);
        }
        return ret;
        }
    }

}
}
