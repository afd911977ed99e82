using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{
	/// <summary>
	///Represents an HL7 Z5J message segment.
	/// This segment has the following fields:
	 /// <ul>
	/// <li>JiJiaDwId (计价单位ID) <b> </b></li> 
	/// <li>JiJiaDwMc (计价单位名称) <b>optional </b></li> 
	/// <li>ZuoFeiBz (作废标志) <b>optional </b></li> 
	/// <li>ShunXuHao (顺序号) <b>optional repeating</b></li> 
	/// <li>MenZhenSyBz (门诊使用标志) <b>optional </b></li> 
	/// <li>ZhuYuanSyBz (住院适用标志) <b>optional </b></li> 
	/// <li>ShuRuMa (输入码) <b>optional repeating</b></li> 
	/// <li>XiuGaiRen (修改人) <b>optional </b></li> 
	/// <li>XiuGaiSj (修改时间) <b>optional </b></li> 
	/// <li>ShiYongFw (适用范围) <b>optional </b></li> 
	/// <li>XiTongBz (系统标志) <b>optional </b></li> 
	/// </ul>
	/// </summary>
	public class Z5J : AbstractSegment
	{
		/// <summary>
		/// Initializes a new instance of the Z5J class.
		///creates a new Z5J Segment
		/// </summary>
        public Z5J() : this(null, null)
		{

		}


		/// <summary>
		///  Initializes a new instance of the Z5J Class.
		///  Constructs a Z5J with a custom model class factory
		/// </summary>
		/// <param name="parent">The parent message to which this segment belongs.</param>
		/// <param name="factory">Model class factory.</param>
		public Z5J(IGroup parent, IModelClassFactory factory): base(parent, factory) 
		{
			IMessage m = Message;
			try
			{
				// The order of these add calls fixes the field numbers that the accessors pass to
				// GetField: the first call becomes field 1 and the last becomes field 11.
				// Inserting, removing or reordering a call shifts every later number, so each
				// getter's index must be updated to match.
				add(typeof(ST), true, 1, 10, new object[]{ m}, "计价单位ID");
				add(typeof(ST), false, 1, 100, new object[]{ m}, "计价单位名称");
				add(typeof(NM), false, 1, 1, new object[]{ m}, "作废标志");
				// A max repetitions value of 0 places no limit on how many times the field may
				// repeat. The ShunXuHao accessor only reads repetition 0, so any later repetitions
				// can be reached only through the base class GetField.
				add(typeof(SI), false, 0, 6, new object[]{ m}, "顺序号");
				add(typeof(NM), false, 1, 1, new object[]{ m}, "门诊使用标志");
				add(typeof(NM), false, 1, 1, new object[]{ m}, "住院适用标志");
				// This field is also unbounded. GetShuRuMa(int), GetShuRuMa() and
				// ShuRuMaRepetitionsUsed all address it as field 7.
				add(typeof(CE), false, 0, 100, new object[]{ m}, "输入码");
				add(typeof(XCN), false, 1, 20, new object[]{ m}, "修改人");
				add(typeof(TS), false, 1, 26, new object[]{ m}, "修改时间");
				add(typeof(CE), false, 1, 20, new object[]{ m}, "适用范围");
				// The extra constructor argument 1 is passed to the IS type as its table number.
				// The other fields pass only the message.
				add(typeof(IS), false, 1, 1, new object[]{ m, 1}, "系统标志");
			}
			catch(HL7Exception e)
			{
				// The exception is logged and then swallowed, so construction still succeeds. Any
				// add calls after the one that failed never run, and the segment ends up with
				// fewer fields than the accessors expect. Reading one of those missing fields then
				// fails inside GetField and comes back as the wrapped exception that the accessors
				// throw.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
	

		/// <summary>
		/// Returns XiTongBz (系统标志) - creates it if necessary
		/// </summary>
		public IS XiTongBz
		{ 
			get
			{
				IS ret = null;
				try
				{
					// This uses index 11 because XiTongBz was the eleventh field added. The field
					// is optional, so an empty value is returned rather than null when the message
					// left it blank.
					ret = (IS)GetField(11, 0);
				}
				catch(HL7Exception e)
				{
					// Both catch blocks log the error and rethrow it as a plain Exception with the
					// original attached as the inner exception. Callers therefore see a plain
					// Exception, never an HL7Exception, from this getter.
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns ShiYongFw (适用范围) - creates it if necessary
		/// </summary>
		public CE ShiYongFw
		{ 
			get
			{
				CE ret = null;
				try
				{
					// Field 10 is CE. Only the first repetition is read, which matches the limit
					// of 1 declared in the constructor.
					ret = (CE)GetField(10, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns XiuGaiSj (修改时间) - creates it if necessary
		/// </summary>
		public TS XiuGaiSj
		{ 
			get
			{
				TS ret = null;
				try
				{
					// Field 9 is TS, declared with a length of 26.
					ret = (TS)GetField(9, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns XiuGaiRen (修改人) - creates it if necessary
		/// </summary>
		public XCN XiuGaiRen
		{ 
			get
			{
				XCN ret = null;
				try
				{
					// Field 8 is XCN, declared with a length of 20.
					ret = (XCN)GetField(8, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns appropriate ShuRuMa (输入码) - creates it if necessary
		///<p>
		/// Represents the position of the actual field (not its position in the HL7 encoded message).
		/// It is used in cases where a segment has two or more fields with identical data structures.
		/// In segments where such replication exists (for example OBX where OBX-5 is allowed to repeat),
		/// one occurrence will be obtained from the segment using different indexes.  This method requires 
		/// a zero-based rep number.
		/// </summary>
		/// <param name="rep">rep, a zero-based repetition number, representing the actual order the field appears in the HL7 encoded message for a field that may repeat. If only a single occurrence of the field possible, then 0 is the only value that can be passed as rep.</param>
        public CE GetShuRuMa(int rep)
		{ 
			CE ret = null;
			try
			{
				// The rep index is zero-based. For an existing repetition, the existing value is
				// returned. When rep equals the current count, GetField adds a new empty
				// repetition. For example, with 2 repetitions in use, rep 2 creates a third one.
				ret = (CE)GetField(7, rep);
			}
			catch(Exception e)
			{
				// Unlike the other accessors, this one has a single catch for Exception. An
				// HL7Exception is still caught here and wrapped in the same way.
				string message = "Unexpected problem obtaining field value.  This is a bug.";
				HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
				throw new Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
		
		/// <summary>
		/// All repetitions of ShuRuMa (输入码) (<b>optional</b> always) - creates if necessary 
		/// </summary>
		public CE[] GetShuRuMa()
		{
			CE[] ret = null;
			try
			{
				// This returns only the repetitions that already exist and never creates one. When
				// the field is absent, the array is empty rather than null.
				IType[] t = GetField(7);
				ret = new CE[t.Length];
				// Each element is cast to CE. This relies on field 7 having been registered with
				// typeof(CE) in the constructor.
				for (int i = 0; i < ret.Length; i++) ret[i] = (CE) t[i];
			}
			catch(HL7Exception e)
			{
				string message = "Unexpected problem obtaining field value.  This is a bug.";
				HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
				throw new Exception("An unexpected error ocurred", e);
			}
			catch(Exception e)
			{
				string message = "Unexpected problem obtaining field value.  This is a bug.";
				HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
				throw new Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		
		/// <summary>
		/// Returns number of repetitions of ShuRuMa(输入码) (<b>optional</b> always)
		/// </summary>
		public int ShuRuMaRepetitionsUsed
		{
			get 
			{
				int reps=-1;
				try
				{
					// The count is taken from the repetitions actually present, not from the
					// declared limit. The initial value of -1 is never returned, because both
					// catch blocks rethrow.
					reps = GetTotalFieldRepetitionsUsed(7);
				}
				catch (HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return reps;
			}
		}



		/// <summary>
		/// Returns ZhuYuanSyBz (住院适用标志) - creates it if necessary
		/// </summary>
		public NM ZhuYuanSyBz
		{ 
			get
			{
				NM ret = null;
				try
				{
					// Fields 3, 5 and 6 are all NM with a length of 1, so the index alone tells
					// these three flags apart. Swapping indexes would still compile and cast
					// without error.
					ret = (NM)GetField(6, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns MenZhenSyBz (门诊使用标志) - creates it if necessary
		/// </summary>
		public NM MenZhenSyBz
		{ 
			get
			{
				NM ret = null;
				try
				{
					ret = (NM)GetField(5, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns ShunXuHao (顺序号) - creates it if necessary
		/// </summary>
		public SI ShunXuHao
		{ 
			get
			{
				SI ret = null;
				try
				{
					// Field 4 is SI. Only repetition 0 is read here, even though the constructor
					// lets this field repeat without limit.
					ret = (SI)GetField(4, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns ZuoFeiBz (作废标志) - creates it if necessary
		/// </summary>
		public NM ZuoFeiBz
		{ 
			get
			{
				NM ret = null;
				try
				{
					ret = (NM)GetField(3, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns JiJiaDwMc (计价单位名称) - creates it if necessary
		/// </summary>
		public ST JiJiaDwMc
		{ 
			get
			{
				ST ret = null;
				try
				{
					// Field 2 is optional, with a length of up to 100.
					ret = (ST)GetField(2, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns JiJiaDwId (计价单位ID) - creates it if necessary
		/// </summary>
		public ST JiJiaDwId
		{ 
			get
			{
				ST ret = null;
				try
				{
					// Field 1 is the only required field in this segment, with a length of 10.
					ret = (ST)GetField(1, 0);
				}
				catch(HL7Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				catch(Exception e)
				{
					string message = "Unexpected problem obtaining field value.  This is a bug.";
					HapiLogFactory.GetHapiLog(GetType()).Error(message, e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
	}
}
