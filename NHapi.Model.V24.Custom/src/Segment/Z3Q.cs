/*
 * Declares a custom HL7 v2.4 segment, Z3Q, for NHapi. The two-argument constructor registers 46
 * fields in order, each with a datatype, a required flag, a repetition limit and a maximum length.
 * The properties and methods read those fields back by their 1-based position. The getters
 * hard-code field numbers that must match the order of the add calls, so that order binds the two
 * halves of the class together. Single-valued reads ask for repetition 0, which the base segment
 * creates on demand. Failures are logged and rethrown wrapped in a plain Exception, and field 27
 * alone gets indexed, array and count accessors.
 */
using System;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment{

///<summary>
///Represents the Z3Q message segment.
///<p>
///</summary>
[Serializable]
public class Z3Q : AbstractSegment {

    ///<summary>
    /// Creates a new Z3Q Segment without a parent
    ///</summary>
	public  Z3Q() : base((IGroup)null, (IModelClassFactory)null) {
	}

    ///<summary>
    /// Creates a new Z3Q Segment
    ///</summary>
	public  Z3Q(IGroup parent, IModelClassFactory factory) : base(parent, factory) {
		// Message comes from the parent group and is passed to each datatype's constructor through
		// the object array, so every field value belongs to the same message. Only this
		// constructor declares fields; the parameterless one calls the base with nulls and starts
		// with no field definitions.
		IMessage message = Message;
		// Each add appends the next field number: the first call becomes field 1 and the
		// forty-sixth becomes field 46. The arguments are datatype, required flag, maximum
		// repetitions, maximum length, constructor arguments and description. Inserting, removing
		// or reordering a call shifts every later number and misaligns the getters below.
		try { 
			// Field 1 is required, limited to one repetition and declared with length 10; GuiGeId
			// reads it back.
			this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "规格ID");
			this.add(typeof(ST), false, 1, 100, new Object[]{ message }, "药品名称");
			this.add(typeof(ST), false, 1, 10, new Object[]{ message }, "药品ID");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message }, "账簿类别");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message }, "剂型");
			this.add(typeof(CE), false, 1, 100, new Object[]{ message }, "给药方式");
			this.add(typeof(ST), false, 1, 50, new Object[]{ message }, "规格");
			this.add(typeof(CQ), false, 1, 50, new Object[]{ message }, "药品包装");
			this.add(typeof(ST), false, 1, 20, new Object[]{ message }, "药品最小单位");
			// Field 10 passes 0 as its repetition limit, which NHapi treats as no limit.
			this.add(typeof(CQ), false, 0, 50, new Object[]{ message }, "剂量");
			this.add(typeof(NM), false, 1, 20, new Object[]{ message }, "浓度");
			this.add(typeof(CQ), false, 1, 50, new Object[]{ message }, "体积");
			this.add(typeof(ST), false, 1, 4, new Object[]{ message }, "皮试标志");
			this.add(typeof(NM), false, 1, 6, new Object[]{ message }, "皮试有效天数");
			// Fields 15 through 22 are a run of optional NM fields of length 1, each with its own
			// single-repetition property.
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "GMP标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "复方标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "OTC标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "违禁标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "化疗标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "费用录入标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "门诊使用标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "住院使用标志");
			this.add(typeof(ST), false, 1, 50, new Object[]{ message }, "用药简要说明");
			// Fields 24, 25 and 26 are required: XCN of length 20, TS of length 26 and NM of
			// length 1.
			this.add(typeof(XCN), true, 1, 20, new Object[]{ message }, "修改人");
			this.add(typeof(TS), true, 1, 26, new Object[]{ message }, "修改时间");
			this.add(typeof(NM), true, 1, 1, new Object[]{ message }, "作废标志");
			// Field 27 is the second field with an unlimited repetition count, and the only one
			// given indexed, array and count accessors further down.
			this.add(typeof(CE), false, 0, 100, new Object[]{ message }, "输入码");
			// Fields 28 through 36 form a run of required fields mixing ST, CQ and CE.
			this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "大规格ID（分装分类）");
			this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "小规格ID");
			this.add(typeof(CQ), true, 1, 50, new Object[]{ message }, "日常用量");
			this.add(typeof(CQ), true, 1, 50, new Object[]{ message }, "单剂量");
			this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "抗菌药限级");
			this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "抗生素限级");
			this.add(typeof(CE), true, 1, 100, new Object[]{ message }, "药品毒理分类");
			this.add(typeof(CE), true, 1, 100, new Object[]{ message }, "药品价值分类");
			this.add(typeof(CE), true, 1, 100, new Object[]{ message }, "药品类型");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "大输液标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "基本药物");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "省补充");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "高危药品");
			// Field 41 is required and has the largest declared length, 2000; fields 42 through 46
			// after it are all optional NM of length 1.
			this.add(typeof(ST), true, 1, 2000, new Object[]{ message }, "用药说明");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "国家增补2013");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "省增补2013");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "基本药物大输液");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "廉价药物标志");
			this.add(typeof(NM), false, 1, 1, new Object[]{ message }, "处方金额不统计标志");
		} catch(HL7Exception e) {
			// Only HL7Exception is caught here. It is logged under this type's name and the
			// constructor then returns normally, keeping the fields added before the failing call.
			HapiLogFactory.GetHapiLog(this.GetType()).Error("Can't instantiate " + this.GetType().Name, e);
		}
	}

	///<summary>
	/// Returns 国家增补2013 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM GuoJiaZb2013
	{ 
		// The properties are not declared in field order: this first one reads field 42, and the
		// next four read 43 to 46 before field 1's property appears. Match a property to its field
		// by the GetField number, not by where it sits in the class.
		get {
			// ret is assigned only inside the try, and every failure leaves through the throw
			// below, so the null start value is never returned by a failed read.
			NM ret = null;
			try {
				// Asking for repetition 0 of a field that holds none makes NHapi create an empty
				// NM, so reading an absent optional field yields an empty value rather than an
				// error.
				ret = (NM)this.GetField(42, 0);
			} catch(Exception e) {
// The lookup and the cast share this catch. Both an HL7Exception from GetField and an
// InvalidCastException from a type mismatch end up here.
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				// Both branches write the same message at error level, so the HL7Exception test
				// does not change what gets logged.
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			// The caught exception becomes the InnerException of a plain System.Exception. Callers
			// that catch HL7Exception will not see it and must catch Exception and inspect
			// InnerException.
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 省增补2013 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM ShengZengBu2013
	{ 
		get {
			NM ret = null;
			try {
				// Field 43, declared like field 42: optional NM, length 1, a single repetition at
				// index 0.
				ret = (NM)this.GetField(43, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			// Every failure reaches the caller as this wrapper, whichever logging branch ran.
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 基本药物大输液 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM JiBenYwDsy
	{ 
		get {
			NM ret = null;
			try {
				// Field 44, optional NM of length 1, read at repetition 0.
				ret = (NM)this.GetField(44, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 廉价药物标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM LianJiaYwBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 45, optional NM of length 1; the cast to NM matches the type registered by
				// the forty-fifth add call.
				ret = (NM)this.GetField(45, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 处方金额不统计标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM ChuFangJeTjBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 46 comes from the last add call. A GetField number above 46 lies outside
				// the declared fields and would end in the catch below.
				ret = (NM)this.GetField(46, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 规格ID (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST GuiGeId
	{ 
		get {
			ST ret = null;
			try {
				// Field 1 allows one repetition, so repetition 0 is the only valid index.
				// GetField(1, 1) would exceed that limit and land in the catch.
				ret = (ST)this.GetField(1, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品名称 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST YaoPinMc
	{ 
		get {
			ST ret = null;
			try {
				// Field 2, optional ST with declared length 100.
				ret = (ST)this.GetField(2, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品ID (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST YaoPinId
	{ 
		get {
			ST ret = null;
			try {
				// Field 3, optional ST with declared length 10, the same limit as field 1.
				ret = (ST)this.GetField(3, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 账簿类别 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE ZhangBuLb
	{ 
		get {
			CE ret = null;
			try {
				// Field 4 is the first CE field. CE is a composite, so the returned object holds
				// components that are read through the CE's own accessors.
				ret = (CE)this.GetField(4, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 剂型 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE JiXing
	{ 
		get {
			CE ret = null;
			try {
				// Field 5, optional CE of length 100, the second of the consecutive CE fields 4 to
				// 6.
				ret = (CE)this.GetField(5, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 给药方式 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE GeiYaoFs
	{ 
		get {
			CE ret = null;
			try {
				// Field 6 closes the run of three CE fields.
				ret = (CE)this.GetField(6, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 规格 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST GuiGe
	{ 
		get {
			ST ret = null;
			try {
				// Field 7, optional ST with declared length 50.
				ret = (ST)this.GetField(7, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品包装 (CQ) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (quantity)</li>
	///</ul>
	///</p>
	///</summary>
	public CQ YaoPinBz
	{ 
		get {
			CQ ret = null;
			try {
				// Field 8 is CQ, a composite quantity type; it is optional with length 50 and
				// limited to one repetition.
				ret = (CQ)this.GetField(8, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品最小单位 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST YaoPinZxDw
	{ 
		get {
			ST ret = null;
			try {
				// Field 9, optional ST with declared length 20.
				ret = (ST)this.GetField(9, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 剂量 (CQ) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (quantity)</li>
	///</ul>
	///</p>
	///</summary>
	public CQ JiLiang
	{ 
		get {
			CQ ret = null;
			try {
				// Field 10 may repeat without limit, but this property always asks for repetition
				// 0. With three repetitions stored, the second and third are reachable only
				// through GetField(10, 1) and GetField(10, 2).
				ret = (CQ)this.GetField(10, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 浓度 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM NongDu
	{ 
		get {
			NM ret = null;
			try {
				// Field 11 is NM with declared length 20, the widest of the NM fields.
				ret = (NM)this.GetField(11, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 体积 (CQ) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (quantity)</li>
	///</ul>
	///</p>
	///</summary>
	public CQ TiJi
	{ 
		get {
			CQ ret = null;
			try {
				// Field 12, optional CQ of length 50, read at repetition 0.
				ret = (CQ)this.GetField(12, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 皮试标志 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST PiShiBz
	{ 
		get {
			ST ret = null;
			try {
				// Field 13 is registered as ST of length 4 rather than NM, so it is returned as a
				// string.
				ret = (ST)this.GetField(13, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 皮试有效天数 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM PiShiYxTs
	{ 
		get {
			NM ret = null;
			try {
				// Field 14, optional NM with declared length 6.
				ret = (NM)this.GetField(14, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns GMP标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM GMPBZ
	{ 
		get {
			NM ret = null;
			try {
				// Field 15, the first of the eight NM length-1 fields numbered 15 to 22.
				ret = (NM)this.GetField(15, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 复方标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM FuFangBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 16 in the NM length-1 run.
				ret = (NM)this.GetField(16, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns OTC标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM OTCBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 17 in the NM length-1 run; the cast succeeds only while the seventeenth
				// add call still registers NM.
				ret = (NM)this.GetField(17, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 违禁标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM WeiJinBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 18 in the NM length-1 run.
				ret = (NM)this.GetField(18, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 化疗标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM HuaLiaoBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 19 in the NM length-1 run.
				ret = (NM)this.GetField(19, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 费用录入标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM FeiYongLrBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 20 in the NM length-1 run.
				ret = (NM)this.GetField(20, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 门诊使用标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM MenZhenSyBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 21 in the NM length-1 run.
				ret = (NM)this.GetField(21, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 住院使用标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM ZhuYuanSyBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 22, the last of the NM length-1 run that began at field 15.
				ret = (NM)this.GetField(22, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 用药简要说明 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST YaoPinJySm
	{ 
		get {
			ST ret = null;
			try {
				// Field 23, optional ST with declared length 50.
				ret = (ST)this.GetField(23, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 修改人 (XCN) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (party)</li>
	///</ul>
	///</p>
	///</summary>
	public XCN XiuGaiRen
	{ 
		get {
			XCN ret = null;
			try {
				// Field 24 is declared required, but this getter does no required check, so an
				// empty XCN comes back the same way as a filled one.
				ret = (XCN)this.GetField(24, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 修改时间 (TS) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>TS</b> (Time Stamp)</li>
	///</ul>
	///</p>
	///</summary>
	public TS XiuGaiSj
	{ 
		get {
			TS ret = null;
			try {
				// Field 25, required TS with declared length 26.
				ret = (TS)this.GetField(25, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 作废标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM ZuoFeiBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 26, the required NM of length 1 that closes the run of required fields 24
				// to 26.
				ret = (NM)this.GetField(26, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	/// <summary>
	/// Returns
	/// 输入码 (CE) - creates it if necessary
	///</summary>
	public CE GetShuRuMa(int rep) { 
		// Unlike the single-value properties, this method takes the repetition index from the
		// caller.
		CE ret = null;
		try {
			// rep is zero-based. With two repetitions stored, rep 0 and rep 1 return them, rep 2
			// appends and returns a new empty CE, and rep 3 fails because it would skip a
			// position.
			ret = (CE)this.GetField(27, rep);
		} catch (Exception e) {
			// This catch logs without testing for HL7Exception, and the result is the same wrapped
			// rethrow as everywhere else.
			NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new Exception("An unexpected error ocurred",e);
		}
		return ret;
	}

	/// <summary>
	/// Returns
	/// All 输入码 (CE) items
	///</summary>
	public CE[] GetShuRuMa() { 
		CE[] ret = null;
		try { 
			// GetField without a repetition index returns only the repetitions that exist and
			// creates none. An untouched field 27 therefore gives an empty array, and this method
			// returns a CE array of length 0.
			NHapi.Base.Model.IType[] t = this.GetField(27);
            // The result is sized from t before the loop, so the loop copies exactly the
            // repetitions present at the time of the call.
            ret = new NHapi.Model.V24.Datatype.CE[t.Length];
			for (int i=0; i<ret.Length; i++) {
               // Each element is cast on its own because GetField returns IType. A non-CE element
               // would raise InvalidCastException, which the catch below wraps.
               ret[i] = (NHapi.Model.V24.Datatype.CE)t[i];
			}
		} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
		}
		return ret;
	}
 
	/// <summary>
	/// Returns
	/// Count of existing  输入码 (CE) reps
	///</summary>
	public int ShuRuMaRepetitionsUsed { 
		get { 
			try { 
				// The count is read fresh on every access. It rises by one when GetShuRuMa(int) is
				// called with an index equal to the current count, for example from 2 to 3.
				return this.GetTotalFieldRepetitionsUsed(27);
			} catch (Exception e) {
                HL7Exception he = e as HL7Exception;
                if (he != null)  
				{
					NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				}
				else
				{
					NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				}
				// The count getter reports failures through the same wrapped Exception as the
				// field getters.
				throw new Exception("An unexpected error ocurred", e);
			}
		}
	}

	///<summary>
	/// Returns 大规格ID（分装分类） (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST DaGuiGeId
	{ 
		get {
			ST ret = null;
			try {
				// Field 28, required ST with declared length 10, the first of the required run 28
				// to 36.
				ret = (ST)this.GetField(28, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 小规格ID (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST XiaoGuiGeId
	{ 
		get {
			ST ret = null;
			try {
				// Field 29, required ST of length 10.
				ret = (ST)this.GetField(29, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 日常用量 (CQ) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (quantity)</li>
	///</ul>
	///</p>
	///</summary>
	public CQ RiChangJl
	{ 
		get {
			CQ ret = null;
			try {
				// Field 30, required CQ of length 50; CQ is composite, so its parts are read from
				// the returned object.
				ret = (CQ)this.GetField(30, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 单剂量 (CQ) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (quantity)</li>
	///</ul>
	///</p>
	///</summary>
	public CQ DanJiLiang
	{ 
		get {
			CQ ret = null;
			try {
				// Field 31, required CQ of length 50, read at repetition 0.
				ret = (CQ)this.GetField(31, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 抗菌药限级 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST KangJunYaoXj
	{ 
		get {
			ST ret = null;
			try {
				// Field 32, required ST of length 10.
				ret = (ST)this.GetField(32, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 抗生素限级 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST KangShengSuXj
	{ 
		get {
			ST ret = null;
			try {
				// Field 33, required ST of length 10, laid out the same as field 32.
				ret = (ST)this.GetField(33, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品毒理分类 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE DuliFl
	{ 
		get {
			CE ret = null;
			try {
				// Field 34, required CE of length 100.
				ret = (CE)this.GetField(34, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品价值分类 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE JiaZhiFl
	{ 
		get {
			CE ret = null;
			try {
				// Field 35, required CE of length 100.
				ret = (CE)this.GetField(35, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 药品类型 (CE) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b></b> (identifier)</li>
	///</ul>
	///</p>
	///</summary>
	public CE YaoPinLx
	{ 
		get {
			CE ret = null;
			try {
				// Field 36 is the last of the required run that began at field 28.
				ret = (CE)this.GetField(36, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 大输液标志 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM DaShuYBz
	{ 
		get {
			NM ret = null;
			try {
				// Field 37, the first of the optional NM length-1 fields 37 to 40.
				ret = (NM)this.GetField(37, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 基本药物 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM JiBenYw
	{ 
		get {
			NM ret = null;
			try {
				// Field 38, optional NM of length 1.
				ret = (NM)this.GetField(38, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 省补充 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM ShengBuChong
	{ 
		get {
			NM ret = null;
			try {
				// Field 39, optional NM of length 1.
				ret = (NM)this.GetField(39, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 高危药品 (NM) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>NM</b> (Numeric)</li>
	///</ul>
	///</p>
	///</summary>
	public NM GaoWeiYp
	{ 
		get {
			NM ret = null;
			try {
				// Field 40 ends the optional NM run; field 41 after it is a required ST.
				ret = (NM)this.GetField(40, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}

	///<summary>
	/// Returns 用药说明 (ST) 
	///<p>
	/// Items:<ul>
	///<li>Components: <b>ST</b> (String)</li>
	///</ul>
	///</p>
	///</summary>
	public ST YongYaoSm
	{ 
		get {
			ST ret = null;
			try {
				// Field 41 is required ST with declared length 2000, the longest in the segment.
				// The length is only a constructor declaration, and this getter returns whatever
				// is stored without checking or trimming it.
				ret = (ST)this.GetField(41, 0);
			} catch(Exception e) {
HL7Exception he = e as HL7Exception;
			if (he != null)
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			else
			{
				NHapi.Base.Log.HapiLogFactory.GetHapiLog(this.GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			}
			throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		} 
	}



}
}
