using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{
	/// <summary>
	///Represents an HL7 Z5L message segment. 
	/// This segment has the following fields:<ol>
	///<li>Z5L-1 医疗保险id (NM)</li>
	///<li>Z5L-2 医院疾病代码 (ST)</li>
	///<li>Z5L-3 医保疾病代码 (ST)</li>
	///<li>Z5L-4 医保交易号码 (ST)</li>
	///<li>Z5L-5 目录对照日期 (TS)</li>
	///<li>Z5L-6 目录对照工号 (ST)</li>
	///<li>Z5L-7 院区使用 (ST)</li>
	///<li>Z5L-8 对照启用日期 (ST)</li>
	///<li>Z5L-9 对照终止日期 (ST)</li>
	///</ol>
	/// </summary>
	[Serializable]
	public class Z5L : AbstractSegment 
	{

        /// <summary>
        /// Creates a new Z5L Segment object that belongs
        /// to no Group and has its own ModelClassFactory
        /// </summary>
		public Z5L() : this(null,null) 
		{
		}

        /// <summary>
        /// Creates a new Z5L Segment using the provided Factory and parented
        /// to the Message provided.
        /// </summary><param name="parent">The parent message object that owns this
        /// segment.  This MUST not be null</param> <param name="factory">The model class factory used
        /// to recursively create contained Types.  This should not be null</param>
		public Z5L(IGroup parent, IModelClassFactory factory) : base(parent, factory) 
        {
			// Read once so all nine fields are created with this segment's parent message.
			IMessage message = Message;
			try 
			{
								// The add order sets field numbers 1 to 9, which the properties'
								// GetField indexes depend on. In this segment the first four
								// fields are required, including the trade number. In Z5K that
								// field is optional.
								this.add(typeof(NM), true, 1, 10, new Object[]{ message}, "医疗保险id");
								this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "医院疾病代码");
								this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "医保疾病代码");
								this.add(typeof(ST), true, 1, 50, new Object[]{ message}, "医保交易号码");
								this.add(typeof(TS), false, 1, 26, new Object[]{ message}, "目录对照日期");
								this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "目录对照工号");
								// Field 7 here corresponds to Z5K-19. The same-named fields sit at
								// different positions in the two segments, so indexes cannot be
								// copied between them.
								this.add(typeof(ST), false, 1, 20, new Object[]{ message}, "院区使用");
								// Start and end dates are ST with at most 8 characters, not TS;
								// only field 5 is a timestamp type.
								this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照启用日期");
								this.add(typeof(ST), false, 1, 8, new Object[]{ message}, "对照终止日期");
							}
			catch(HL7Exception e)
			{
				// Only HL7Exception is caught and logged. The constructor still returns, leaving
				// only the fields added before the failing call.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
        }


		/// <summary>
		/// Returns 
		/// Z5L-1: "医疗保险id" - creates it if necessary
		/// </summary>
		public NM YiLiaoBxId
		{ 
			get{
				NM ret = null;
				try
				{
					// Repetition 0 is the only occurrence because each field allows one
					// repetition. The cast must match the type registered for field 1.
					ret = (NM)this.GetField(1, 0);
				}
				catch(HL7Exception e)
				{
					// The error is logged and rethrown as System.Exception with the original as
					// InnerException; the same handling applies to every accessor.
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
		/// Z5L-2: "医院疾病代码" - creates it if necessary
		/// </summary>
		public ST YiYuanJbDm
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(2, 0);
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
		/// Z5L-3: "医保疾病代码" - creates it if necessary
		/// </summary>
		public ST YiBaoJbDm
		{ 
			get{
				ST ret = null;
				try
				{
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
		/// Z5L-4: "医保交易号码" - creates it if necessary
		/// </summary>
		public ST YiBaoJyHm
		{ 
			get{
				ST ret = null;
				try
				{
					// Field 4 is required in this segment; the accessor still creates it if it is
					// absent.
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
		/// Z5L-5: "目录对照日期" - creates it if necessary
		/// </summary>
		public TS MuLuDzRq
		{ 
			get{
				TS ret = null;
				try
				{
					// The only TS field here; the cast matches the fifth add call.
					ret = (TS)this.GetField(5, 0);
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
		/// Z5L-6: "目录对照工号" - creates it if necessary
		/// </summary>
		public ST MuLuDzGh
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
		/// Z5L-7: "院区使用" - creates it if necessary
		/// </summary>
		public ST YuanQuSy
		{ 
			get{
				ST ret = null;
				try
				{
					// Index 7 matches the seventh add call; Z5K keeps the same field at 19.
					ret = (ST)this.GetField(7, 0);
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
		/// Z5L-8: "对照启用日期" - creates it if necessary
		/// </summary>
		public ST DuiZhaoQyRq
		{ 
			get{
				ST ret = null;
				try
				{
					ret = (ST)this.GetField(8, 0);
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
		/// Z5L-9: "对照终止日期" - creates it if necessary
		/// </summary>
		public ST DuiZhaoZzRq
		{ 
			get{
				ST ret = null;
				try
				{
					// Last field. Its index must stay equal to the number of add calls in the
					// constructor.
					ret = (ST)this.GetField(9, 0);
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
