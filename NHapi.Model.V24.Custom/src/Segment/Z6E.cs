using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Model.V24.Datatype;
namespace NHapi.Model.V24.Segment
{
	///<summary>
	///Represents the Z6e message segment (NOP). This segment has the following fields:<ol>
	///<li>Z6e-1: 检验分类ID (ST)</li>
	///<li>Z6e-2: 检验分类名称 (ST)</li>
	///<li>Z6e-3: 作废标志 (NM)</li>
	///<li>Z6e-4: 顺序号 (SI)</li>
	///<li>Z6e-5: 门诊使用标志 (NM)</li>
	///<li>Z6e-6: 住院使用标志 (NM)</li>
	///<li>Z6e-7: 输入码 (CE)</li>
	///<li>Z6e-8: 修改人 (XCN)</li>
	///<li>Z6e-9: 修改时间 (TS)</li>
	///<li>Z6e-10: 使用范围 (CE)</li>
	///<li>Z6e-11: 系统标志 (IS)</li>
	///</ol>
	///</summary>
	public class Z6E : AbstractSegment {
	    ///<summary>
	    /// Creates a new Z6e segment
	    ///</summary>
		public Z6E() : this(null, null) {
		}

		///<summary>
		/// Creates a new Z6e Segment
		///</summary>
		public Z6E(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // The field definitions below reach the base class through the Message property, so the
		   // parent passed to the base constructor decides which message each field belongs to.
		   // The parameterless constructor passes no parent.
		   IMessage fmessage = Message;
		   try {
					// The order of these add calls sets the field numbers 1 to 11, and the getters
					// below rely on those numbers. Apart from fields 3 and 4, the layout matches
					// Z6D field for field.
					this.add(typeof(ST), true, 1, 10, new System.Object[]{fmessage}, "检验分类ID");
					this.add(typeof(ST), false, 1, 100, new System.Object[]{fmessage}, "检验分类名称");
					// In this segment the void flag is required, unlike in Z6D.
					this.add(typeof(NM), true, 1, 1, new System.Object[]{fmessage}, "作废标志");
					// Here the sequence number allows only one repetition, whereas in Z6D it may
					// repeat without limit.
					this.add(typeof(SI), false, 1, 6, new System.Object[]{fmessage}, "顺序号");
					this.add(typeof(NM), false, 1, 1, new System.Object[]{fmessage}, "门诊使用标志");
					this.add(typeof(NM), false, 1, 1, new System.Object[]{fmessage}, "住院使用标志");
					// A maximum of 0 repetitions makes the input code repeat without limit. It is
					// read through GetShuRuMa(int), GetShuRuMa() and ShuRuMaRepetitionsUsed.
					this.add(typeof(CE), false, 0, 100, new System.Object[]{fmessage}, "输入码");
					this.add(typeof(XCN), true, 1, 20, new System.Object[]{fmessage}, "修改人");
					this.add(typeof(TS), true, 1, 26, new System.Object[]{fmessage}, "修改时间");
					this.add(typeof(CE), false, 1, 20, new System.Object[]{fmessage}, "使用范围");
					// The extra constructor argument 1 is passed only for the IS field and goes to
					// the IS constructor together with the message.
					this.add(typeof(IS), false, 1, 1, new System.Object[]{fmessage, 1}, "系统标志");
			} catch(HL7Exception e) {
				// The HL7Exception is only logged. Fields added before the failing call stay
				// defined and later ones do not, so a getter for a later field number then throws.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
		

		///<summary>
		/// Returns Z6e-1: "检验分类ID" - creates it if necessary
		///</summary>
		public ST JianYanFlId { 
			get{
				ST ret = null;
				try {
					// Repetition 0 is created if it is absent, so this property never returns null
					// on success. Errors are logged and rethrown as System.Exception, with the
					// original kept as the inner exception.
					ret = (ST)this.GetField(1, 0);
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
		/// Returns Z6e-2: "检验分类名称" - creates it if necessary
		///</summary>
		public ST JianYanFlMc { 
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
		/// Returns Z6e-3: "作废标志" - creates it if necessary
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
		/// Returns Z6e-4: "顺序号" - creates it if necessary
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
		/// Returns Z6e-5: "门诊使用标志" - creates it if necessary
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
		/// Returns Z6e-6: "住院使用标志" - creates it if necessary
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
		/// Returns Z6e-7: "输入码" - creates it if necessary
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
		///Returns the number of repetitions of Z6e-7 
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
		/// Returns Z6e-8: "修改人" - creates it if necessary
		///</summary>
		public XCN XiuGaiRen { 
			get{
				XCN ret = null;
				try {
					// Reads repetition 0 and creates it if it is absent. A required field
					// therefore looks present even when no value has been set.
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
		/// Returns Z6e-9: "修改时间" - creates it if necessary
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
		/// Returns Z6e-10: "使用范围" - creates it if necessary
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
		/// Returns Z6e-11: "系统标志" - creates it if necessary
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
