/*
 * Defines a second custom HL7 v2.4 segment of fifteen fields on NHapi's AbstractSegment, following
 * the same pattern. The parent-and-factory constructor registers each field in order, and that
 * order sets the 1-based field numbers. Each property reads repetition 0 of its number with
 * GetField and casts it to the registered data type. Every field is registered with a maximum of
 * one repetition, so no repetition accessors exist. Seven fields are marked required: 1 to 4 and
 * 13 to 15. Getter failures are logged and rethrown wrapped in a plain Exception.
 */
using System;using System.Collections;using System.Text;using NHapi.Base;using NHapi.Base.Log;using NHapi.Base.Model;using NHapi.Base.Parser;using NHapi.Base.Util;using NHapi.Model.V24.Datatype;namespace NHapi.Model.V24.Segment{/// <summary>
///represents the Z6K segment (自定义检查项目配置库).
/// </summary>
public class Z6K:AbstractSegment{
/// <summary>
    /// Initializes a new instance of the <see cref="Z6K"/> object.
///Constructs a "empty" segment.
/// </summary>
public Z6K():base ((NHapi.Base.Model.IGroup) null,(NHapi.Base.Parser.IModelClassFactory) null){} 

/// <summary>
    /// Initializes a new instance of the <see cref="Z6K"/> object.
///Constructs a segment.
/// </summary>
/// <param name="parent">The object that is the parent of this segment.</param>
/// <param name="factory">The object that was used to create this segment.</param>
public Z6K(NHapi.Base.Model.IGroup parent, NHapi.Base.Parser.IModelClassFactory factory):base (parent, factory){ 
// Message comes from the base class once base(parent, factory) has run. The parameterless
// constructor above has an empty body, so it registers no fields.
IMessage message=Message;
// Each add takes the data type, required flag, maximum repetitions, maximum length, constructor
// arguments and field name. Each call is numbered by its position, from field 1 here to field 15
// at the end.
try {
// Fields 1 and 2 are both CE of length 100 and are told apart only by position. Swapping these two
// lines would swap what JianChaXm and ShouFeiXm return, and no cast would fail.
add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{message}, "检查项目");
add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{message}, "收费项目");
add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{message}, "收费项目类型");
// Field 4 is a required NM of length 6. Field 5 below has the same type and length but is
// optional.
add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 6, new Object[]{message}, "收费数量");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 6, new Object[]{message}, "收费部位数量");
// Fields 6 and 8 through 10 are all NM of length 1, read by JiaoPianFBz, MenZhenSy, ZhuYuanSy and
// ChuangBianBz. As with fields 1 and 2, the casts would not catch a reorder among them.
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "胶片费标志");
add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 50, new Object[]{message}, "收费对应代码");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "门诊使用");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "住院使用");
add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{message}, "床边标志");
add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{message}, "适用诊疗医保代码");
add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{message}, "适用诊疗项目名称");
// Fields 13 to 15 are required again after the optional run from 5 to 12.
add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{message}, "修改人");
add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{message}, "修改时间");
// The last add becomes field 15, read by JianChaXMDYSFXMGLBM. A field appended after it would take
// number 16.
add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 50, new Object[]{message}, "检查项目对应收费项目的唯一关联编码");
} catch(HL7Exception e) {
// A failed add is logged and not rethrown, leaving only the fields registered before it.
HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
}}
/// <summary>
	/// Returns 检查项目 (Check Item) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.CE JianChaXm {
	get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					// Field 1 is read at repetition 0. Since a maximum of one repetition was
					// registered, that is its only value.
					NHapi.Base.Model.IType t = this.GetField(1, 0);
					ret = (NHapi.Model.V24.Datatype.CE)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Wrapping hides the HL7Exception type from callers, though it stays reachable
					// as InnerException.
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Any other failure, such as a cast that does not match the type registered
					// for field 1, is logged and wrapped the same way.
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 收费项目 (ChargeItem) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.CE ShouFeiXm {
	get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					// This field has the same CE type and length as field 1; only the number 2
					// distinguishes its value.
					NHapi.Base.Model.IType t = this.GetField(2, 0);
					ret = (NHapi.Model.V24.Datatype.CE)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 收费项目类型 (ChargeItemType) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST ShouFeiXmLx {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Field 3 is a required ST of length 10.
					NHapi.Base.Model.IType t = this.GetField(3, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 收费数量 (ChargeQuantity) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ShouFeiSl {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					// ShouFeiSl reads field 4, the required NM of length 6.
					NHapi.Base.Model.IType t = this.GetField(4, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 收费部位数量 (ChargeBodyPartQuantity) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ShouFeiBwSl {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(5, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 胶片费标志 (FilmCharge Flag) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM JiaoPianFBz {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					// Field 6 is an optional NM of length 1.
					NHapi.Base.Model.IType t = this.GetField(6, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 收费对应代码 (ChargeCorrespondingCode) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST ShouFeiDyDm {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Field 7 is an ST of length 50, the same length as field 15.
					NHapi.Base.Model.IType t = this.GetField(7, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 门诊使用 (MenZhenSy) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM MenZhenSy {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					// MenZhenSy and ZhuYuanSy read fields 8 and 9, which are adjacent optional NM
					// fields of length 1.
					NHapi.Base.Model.IType t = this.GetField(8, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 住院使用 (ZhuYuanSY) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ZhuYuanSy {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(9, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 床边标志 (ChuangBianBz) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.NM ChuangBianBz {
	get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					NHapi.Base.Model.IType t = this.GetField(10, 0);
					ret = (NHapi.Model.V24.Datatype.NM)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 适用诊疗医保代码 (ShiYongZlYbDm) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST ShiYongZlYbDm {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Fields 11 and 12 are optional STs of lengths 10 and 100.
					NHapi.Base.Model.IType t = this.GetField(11, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 适用诊疗项目名称 (ShiYongZlXmMc) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST ShiYongZlXmMc {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Field 12 is the last field of the optional run before the required fields 13
					// to 15.
					NHapi.Base.Model.IType t = this.GetField(12, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 修改人 (Modify Person) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.XCN XIUGAIREN {
	get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try {
					// The property name here is all capitals, unlike XiuGaiRen in Z6H. It is again
					// an XCN, numbered 13 in this segment and marked required.
					NHapi.Base.Model.IType t = this.GetField(13, 0);
					ret = (NHapi.Model.V24.Datatype.XCN)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 修改时间 (Modify Time) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.TS XIUGAISJ {
	get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try {
					// Field 14 is the required TS of length 26.
					NHapi.Base.Model.IType t = this.GetField(14, 0);
					ret = (NHapi.Model.V24.Datatype.TS)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
/// <summary>
	/// Returns 检查项目对应收费项目的唯一关联编码 (JianChaXMDYSFXMGLBM) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.ST JianChaXMDYSFXMGLBM {
	get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Any add inserted above the last one shifts this field to 16, so the 15
					// passed here must change with it.
					NHapi.Base.Model.IType t = this.GetField(15, 0);
					ret = (NHapi.Model.V24.Datatype.ST)t;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", (Exception)e);
				}catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
   }
}
}
}
