using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{
	/// <summary>
	///Represents an HL7 Z5K message segment. 
	/// This segment has the following fields:<ol>
	///<li>Z5K-1 医疗保险id (NM)</li>
	///<li>Z5K-2 医保政策编号 (NM)</li>
	///<li>Z5K-3 医院药品序号（价格id） (ST)</li>
	///<li>Z5K-4 产地代码 (ST)</li>
	///<li>Z5K-5 人员类别代码 (ST)</li>
	///<li>Z5K-6 医保药品代码 (ST)</li>
	///<li>Z5K-7 药品自负比例 (NM)</li>
	///<li>Z5K-8 复方自负比例 (NM)</li>
	///<li>Z5K-9 诊疗药品判别 药品1 (NM)</li>
	///<li>Z5K-10 医保交易号码 (ST)</li>
	///<li>Z5K-11 目录对照日期 (TS)</li>
	///<li>Z5K-12 目录对照工号 (ST)</li>
	///<li>Z5K-13 对照启用日期 (ST)</li>
	///<li>Z5K-14 对照终止日期 (ST)</li>
	///<li>Z5K-15 医保审核结果 (NM)</li>
	///<li>Z5K-16 医院对照代码 (ST)</li>
	///<li>Z5K-17 对照记录序号 (NM)</li>
	///<li>Z5K-18 医保转换比例 (NM)</li>
	///<li>Z5K-19 院区使用 (ST)</li>
	///</ol>
	/// </summary>
	[Serializable]
	public class Z5K : AbstractSegment 
	{

        /// <summary>
        /// Creates a new Z5K Segment object that belongs
        /// to no Group and has its own ModelClassFactory
        /// </summary>
		public Z5K() : this(null,null) 
		{
		}

        /// <summary>
        /// Creates a new Z5K Segment using the provided Factory and parented
        /// to the Message provided.
        /// </summary><param name="parent">The parent message object that owns this
        /// segment.  This MUST not be null</param> <param name="factory">The model class factory used
        /// to recursively create contained Types.  This should not be null</param>
		public Z5K(IGroup parent, IModelClassFactory factory) : base(parent, factory) 
        {
			// The parent message is read once and handed to each field type's constructor, so
			// every field created below belongs to the same message as this segment.
			IMessage message = Message;
			try 
			{
								// Fields are numbered by the order of these add calls, starting at
								// 1. GetField(n, 0) in the properties depends on this order, so
								// inserting, removing or reordering a call shifts every later
								// field and its accessor. Arguments are: type, required flag,
								// maximum repetitions, maximum length, constructor arguments and
								// field name.
								this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "医疗保险id");
								this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "医保政策编号");
								// Required text field with up to 50 characters.
								this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "医院药品序号（价格id）");
								this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "产地代码");
								// Optional fields start here; only fields 1 to 4 and field 17 are
								// marked required.
								this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "人员类别代码");
								this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医保药品代码");
								// Each ratio is numeric text: up to 5 characters here and up to 7
								// in field 8. For example, "0.15" has 4 characters and fits either
								// field.
								this.add(typeof(NM), false, 1, 5, new Object[]{ message}, "药品自负比例");
								this.add(typeof(NM), false, 1, 7, new Object[]{ message}, "复方自负比例");
								// Maximum length 1, so this field holds a single digit.
								this.add(typeof(NM), false, 1, 1, new Object[]{ message}, "诊疗药品判别 药品1");
								this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医保交易号码");
								// Only this date field is typed as TS. Fields 13 and 14 are plain
								// ST with at most 8 characters, so no timestamp parsing is done on
								// them.
								this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "目录对照日期");
								this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "目录对照工号");
								this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照启用日期");
								this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照终止日期");
								this.add(typeof(NM), false, 1, 2, new Object[]{ message}, "医保审核结果");
								this.add(typeof(ST), false, 1, 50, new Object[]{ message}, "医院对照代码");
								// Required even though it comes after optional fields; the
								// required flag is set per field, whatever its position.
								this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "对照记录序号");
								this.add(typeof(NM), false, 1, 7, new Object[]{ message}, "医保转换比例");
								this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "院区使用");
							}
			catch(HL7Exception e)
			{
				// Only HL7Exception is caught. It is logged and construction returns normally, so
				// any fields added before the failing call stay registered and the rest are
				// missing.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
        }


		/// <summary>
		/// Returns 
		/// Z5K-1: "医疗保险id" - creates it if necessary
		/// </summary>
		public NM YiBaoBxId
		{ 
			get{
				NM ret = null;
				try
				{
					// Repetition 0 is the first occurrence. Each field allows one repetition
					// (maximum 1), so this is the only one. The cast must match the type given to
					// add for field 1, or it throws and the catch below rewraps it.
					ret = (NM)this.GetField(1, 0);
				}
				catch(HL7Exception e)
				{
					// Both handlers log the error and rethrow it wrapped in System.Exception, so
					// callers get the HL7Exception or cast error as the InnerException.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-2: "医保政策编号" - creates it if necessary
		/// </summary>
		public NM YiBaoZcBh
		{ 
			get{
				NM ret = null;
				try
				{
					ret = (NM)this.GetField(2, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-3: "医院药品序号（价格id）" - creates it if necessary
		/// </summary>
		public ST YiYuanYpXh
		{ 
			get{
				ST ret = null;
				try
				{
					// Returns the field as text; its value is not checked against the 50-character
					// limit here.
					ret = (ST)this.GetField(3, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-4: "产地代码" - creates it if necessary
		/// </summary>
		public ST ChanDiDm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(4, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-5: "人员类别代码" - creates it if necessary
		/// </summary>
		public ST RenYuanLbDm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(5, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-6: "医保药品代码" - creates it if necessary
		/// </summary>
		public ST YiBaoYpDm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(6, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-7: "药品自负比例" - creates it if necessary
		/// </summary>
		public NM YaoPinZfBl
		{ 
			get{
				NM ret = null;
				try
				{
					// Returned as NM, so the value stays in its text form until the caller
					// converts it.
					ret = (NM)this.GetField(7, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-8: "复方自负比例" - creates it if necessary
		/// </summary>
		public NM FuFangZfBl
		{ 
			get{
				NM ret = null;
				try
				{
					ret = (NM)this.GetField(8, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-9: "诊疗药品判别 药品1" - creates it if necessary
		/// </summary>
		public NM ZhenLiaoYpPb
		{ 
			get{
				NM ret = null;
				try
				{
					ret = (NM)this.GetField(9, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-10: "医保交易号码" - creates it if necessary
		/// </summary>
		public ST YiBaoJyHm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(10, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-11: "目录对照日期" - creates it if necessary
		/// </summary>
		public TS MuLuDzRq
		{ 
			get{
				TS ret = null;
				try
				{
					// The only TS accessor in this segment; the other date properties return ST.
					ret = (TS)this.GetField(11, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-12: "目录对照工号" - creates it if necessary
		/// </summary>
		public ST MuLuDzGh
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(12, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-13: "对照启用日期" - creates it if necessary
		/// </summary>
		public ST DuiZhaoQyRq
		{ 
			get{
				ST ret = null;
				try
				{
					// ST holding at most 8 characters; callers parse the date themselves.
					ret = (ST)this.GetField(13, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-14: "对照终止日期" - creates it if necessary
		/// </summary>
		public ST DuiZhaoZzRq
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(14, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-15: "医保审核结果" - creates it if necessary
		/// </summary>
		public NM YiBaoShJg
		{ 
			get{
				NM ret = null;
				try
				{
					ret = (NM)this.GetField(15, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-16: "医院对照代码" - creates it if necessary
		/// </summary>
		public ST YiYuanDzDm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(16, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-17: "对照记录序号" - creates it if necessary
		/// </summary>
		public NM DuiZhaoJlXh
		{ 
			get{
				NM ret = null;
				try
				{
					// Required field 17. The accessor works the same way as for optional fields
					// and creates the field if it is absent.
					ret = (NM)this.GetField(17, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-18: "医保转换比例" - creates it if necessary
		/// </summary>
		public NM YiBaoZhBl
		{ 
			get{
				NM ret = null;
				try
				{
					ret = (NM)this.GetField(18, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns 
		/// Z5K-19: "院区使用" - creates it if necessary
		/// </summary>
		public ST YuanQuSy
		{ 
			get{
				ST ret = null;
				try
				{
					// Last field. Its number must stay one more than the number of fields added
					// before it in the constructor.
					ret = (ST)this.GetField(19, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}


	}
}
