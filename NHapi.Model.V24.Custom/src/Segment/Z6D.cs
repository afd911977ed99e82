using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{
	///<summary>
	///Represents the Z6d message segment (NOP). This segment has the following fields:<ol>
	///<li>Z6d-1: 检验容器ID (ST)</li>
	///<li>Z6d-2: 检验容器名称 (ST)</li>
	///<li>Z6d-3: 作废标志 (NM)</li>
	///<li>Z6d-4: 顺序号 (SI)</li>
	///<li>Z6d-5: 门诊使用标志 (NM)</li>
	///<li>Z6d-6: 住院适用标志 (NM)</li>
	///<li>Z6d-7: 输入码 (CE)</li>
	///<li>Z6d-8: 修改人 (XCN)</li>
	///<li>Z6d-9: 修改时间 (TS)</li>
	///<li>Z6d-10: 适用范围 (CE)</li>
	///<li>Z6d-11: 系统标志 (IS)</li>
	///</ol>
	///</summary>
	public class Z6D : AbstractSegment {
			
	    ///<summary>
	    /// Creates a new Z6d segment
	    ///</summary>
		public Z6D() : this(null, null) {
		}

		///<summary>
		/// Creates a new Z6d Segment
		///</summary>
		public Z6D(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // The field definitions below reach the base class through the Message property, so the
		   // parent passed to the base constructor decides which message each field belongs to.
		   // The parameterless constructor passes no parent.
		   IMessage fmessage = Message;
		   try {
					// The order of these add calls sets the field numbers 1 to 11, and the getters
					// below rely on those numbers. Inserting, removing or reordering a call moves
					// every later field. Each call gives the type, whether the field is required,
					// the maximum repetitions (0 means unlimited), the maximum length and a
					// description.
					this.add(typeof(ST), true, 1, 10, new System.Object[]{fmessage}, "检验容器ID");
					this.add(typeof(ST), false, 1, 100, new System.Object[]{fmessage}, "检验容器名称");
					// In this segment the void flag is optional. In Z6E the same flag is required.
					this.add(typeof(NM), false, 1, 1, new System.Object[]{fmessage}, "作废标志");
					// A maximum of 0 repetitions lets the sequence number repeat without limit
					// here. ShunXuHao only reads repetition 0, so any further repetitions can be
					// reached only through the base class.
					this.add(typeof(SI), false, 0, 6, new System.Object[]{fmessage}, "顺序号");
					this.add(typeof(NM), false, 1, 1, new System.Object[]{fmessage}, "门诊使用标志");
					this.add(typeof(NM), false, 1, 1, new System.Object[]{fmessage}, "住院适用标志");
					// The input code is the only field with unlimited repetitions that has typed
					// accessors for every repetition: GetShuRuMa(int), GetShuRuMa() and
					// ShuRuMaRepetitionsUsed.
					this.add(typeof(CE), false, 0, 100, new System.Object[]{fmessage}, "输入码");
					this.add(typeof(XCN), true, 1, 20, new System.Object[]{fmessage}, "修改人");
					this.add(typeof(TS), true, 1, 26, new System.Object[]{fmessage}, "修改时间");
					this.add(typeof(CE), false, 1, 20, new System.Object[]{fmessage}, "适用范围");
					// The extra constructor argument 1 is passed only for the IS field and goes to
					// the IS constructor together with the message.
					this.add(typeof(IS), false, 1, 1, new System.Object[]{fmessage, 1}, "系统标志");
			} catch(HL7Exception e) {
				// The HL7Exception is only logged. Fields added before the failing call stay
				// defined and later ones do not, so lookups by a later field number then fail in
				// the getters.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		

		///<summary>
		/// Returns Z6d-1: "检验容器ID" - creates it if necessary
		///</summary>
		public ST JianYanRqId { 
			get{
				ST ret = null;
				try {
					// Repetition 0 is created if it is absent, so reading this property on an
					// empty segment returns an empty ST rather than null.
					ret = (ST)this.GetField(1, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Both catch blocks log the error and rethrow it as a plain System.Exception,
					// with the original kept as the inner exception.
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-2: "检验容器名称" - creates it if necessary
		///</summary>
		public ST JianYanRqMc { 
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(2, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-3: "作废标志" - creates it if necessary
		///</summary>
		public NM ZuoFeiBz { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(3, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-4: "顺序号" - creates it if necessary
		///</summary>
		public SI ShunXuHao { 
			get{
				SI ret = null;
				try {
					ret = (SI)this.GetField(4, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-5: "门诊使用标志" - creates it if necessary
		///</summary>
		public NM MenZhenSyBz { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(5, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-6: "住院适用标志" - creates it if necessary
		///</summary>
		public NM ZhuYuanSyBz { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(6, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-7: "输入码" - creates it if necessary
		///</summary>
		public CE GetShuRuMa(int rep)
		{ 
			CE ret = null;
			try {
				// The rep value may be at most the number of repetitions already present. Asking
				// for exactly that number appends a new empty repetition, and a larger number
				// fails and is rethrown here.
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
			} catch(System.Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		} 
		
		/// <summary>
		/// Returns only the repetitions that already exist and creates none. When the field is
		/// empty the result is an empty array, not null.
		/// </summary>
		public CE[] GetShuRuMa() {
		   NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				// GetField(7) is called once to size the array and once more for the items. The
				// two calls agree only if no repetition is added between them.
				ret = new NHapi.Model.V24.Datatype.CE[this.GetField(7).Length];
		   		IType[] items = this.GetField(7);
		   		for (int i=0; i < ret.Length; i++)
		   		{
					ret[i] = (NHapi.Model.V24.Datatype.CE)items[i];
		   		}
			} catch(HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(System.Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
		
		///<summary>
		///Returns the number of repetitions of Z6d-7 
		///</summary>
		public int ShuRuMaRepetitionsUsed
		{   get {
				try {
					// Counts the repetitions currently present. This count is the highest rep that
					// GetShuRuMa(int) accepts.
					return  this.GetTotalFieldRepetitionsUsed(7);
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch (System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
			}
		}
		
		
		///<summary>
		/// Returns Z6d-8: "修改人" - creates it if necessary
		///</summary>
		public XCN XiuGaiRen { 
			get{
				XCN ret = null;
				try {
					// Like the other single-value getters, this reads repetition 0 and creates it
					// if it is absent. A required field therefore looks present even when no value
					// has been set.
					ret = (XCN)this.GetField(8, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-9: "修改时间" - creates it if necessary
		///</summary>
		public TS XiuGaiSj { 
			get{
				TS ret = null;
				try {
					ret = (TS)this.GetField(9, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-10: "适用范围" - creates it if necessary
		///</summary>
		public CE ShiYongFw { 
			get{
				CE ret = null;
				try {
					ret = (CE)this.GetField(10, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}
		
		///<summary>
		/// Returns Z6d-11: "系统标志" - creates it if necessary
		///</summary>
		public IS XiTongBz { 
			get{
				IS ret = null;
				try {
					ret = (IS)this.GetField(11, 0);
				} catch(HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				} catch(System.Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred", e);
				}
				return ret;
			}
		}


	}
}
