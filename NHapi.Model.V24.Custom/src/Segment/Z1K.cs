/*
 * Defines the custom HL7 v2.4 segment Z1K as an NHapi AbstractSegment. Its constructor registers
 * ten fields in order. Each add call appends one field definition, so its position becomes the
 * 1-based field number that the accessors below pass to GetField. Single-valued fields are read
 * through properties that fetch repetition 0. The repeating seventh field instead has an indexed
 * getter, an all-repetitions getter and a repetition count. Every accessor logs a failure and
 * rethrows it wrapped in a plain Exception, with the original kept as the inner exception.
 */
using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents the Z1K message segment (医疗服务项目, 手术与操作). This segment has the following fields:<ul>
	///<li>DaiMaID (代码 (医疗服务项目, 手术与操作)) <b>optional </b></li>
	///<li>DaiMaMC (代码名称 (医疗服务项目, 手术与操作)) <b>optional </b></li>
	///<li>ZuoFeiBZ (作废标志) <b> </b></li>
	///<li>ShunXuHao (顺序号) <b>optional </b></li>
	///<li>MenZhenSYBZ (门诊使用标志) <b>optional </b></li>
	///<li>ZhuYuanSYBZ (住院使用标志) <b>optional </b></li>
	///<li>ShuRuMa (输入码 (医疗服务项目, 手术与操作)) <b>optional repeating</b></li>
	///<li>XiuGaiRen (修改人) <b> </b></li>
	///<li>XiuGaiSJ (修改时间) <b> </b></li>
	///<li>XiTongBZ (系统标志) <b>optional </b></li>
	///</ul>
	///</summary>
	[Serializable]
	public class Z1K : AbstractSegment {
		/** 
		* Creates a Z1K (医疗服务项目, 手术与操作) segment object that belongs to the given 
		* message. 
		*/
		public Z1K() : this(null, null) {	
		}
		/// <summary>
		/// Chains to AbstractSegment with the parent group and model factory; the parameterless
		/// constructor passes null for both, so the segment then has no parent group.
		/// </summary>
		public Z1K(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // Read once so that every field datatype below is constructed with the same owning
		   // message as its first constructor argument.
		   IMessage message = Message;
		   try {
			  // Arguments are, in order: datatype, required flag, maximum repetitions, maximum
			  // length, datatype constructor arguments and description. For example, this call
			  // makes field 1 a required ST with one repetition and length 10.
			  this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "等级代码ID");
			  this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "等级代码名称");
			  this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message}, "作废标志");
			  this.add(typeof(NHapi.Model.V24.Datatype.SI), false, 1, 6, new Object[]{ message}, "顺序号");
			  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "门诊使用标志");
			  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "住院使用标志");
			  // Field 7 is the only one registered with 0 as its repetition limit, and it is
			  // exposed through the GetShuRuMa overloads and ShuRuMaRepetitionsUsed rather than a
			  // single property.
			  this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
			  this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message}, "修改人");
			  this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message}, "修改时间");
			  // The IS datatype receives 996 as a second constructor argument after the message,
			  // taken as its table number; every other field passes only the message.
			  this.add(typeof(NHapi.Model.V24.Datatype.IS), false, 1, 1, new Object[]{ message, 996}, "系统标志");

		   } catch(HL7Exception e) {
			  // The exception is logged and not rethrown, so construction still completes. Fields
			  // added before the failing call stay registered, and those after it are never added.
			  HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		   }
		}
		
		
		///<summary>
		/// Returns DaiMaID (代码 (医疗服务项目, 手术与操作)) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST DaiMaID { 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
				  // Field 1, repetition 0. The cast depends on field 1 being registered as ST in
				  // the constructor, so a type change there needs the same change here, or the
				  // cast fails and is wrapped below.
				  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  // HL7Exception and every other exception take the same path: log, then wrap in a
				  // generic Exception. Because of this, callers cannot catch HL7Exception from
				  // this property directly.
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns DaiMaMC (代码名称 (医疗服务项目, 手术与操作)) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST DaiMaMC { 
			get{
			   NHapi.Model.V24.Datatype.ST ret = null;
			   try {
				  // Field 2, repetition 0, registered as an optional ST with length 100.
				  ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns ZuoFeiBZ (作废标志) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.NM ZuoFeiBZ { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
				  // Field 3 is a required NM with length 1; the index must stay in step with its
				  // place in the constructor's add sequence.
				  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(3, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns ShunXuHao (顺序号) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.SI ShunXuHao { 
			get{
			   NHapi.Model.V24.Datatype.SI ret = null;
			   try {
				  // Field 4 is registered as SI with a maximum length of 6.
				  ret = (NHapi.Model.V24.Datatype.SI)this.GetField(4, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns MenZhenSYBZ (门诊使用标志) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.NM MenZhenSYBZ { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
				  // Fields 5 and 6 share the NM type, length and single repetition, so only the
				  // field index differs between this getter and ZhuYuanSYBZ.
				  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns ZhuYuanSYBZ (住院使用标志) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.NM ZhuYuanSYBZ { 
			get{
			   NHapi.Model.V24.Datatype.NM ret = null;
			   try {
				  // Field 6, repetition 0.
				  ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns a specific repetition of
		/// ShuRuMa (输入码 (医疗服务项目, 手术与操作)) - creates it if necessary
		///</summary>
		///<param name="rep">The repetition index (0-indexed)</param>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
			NHapi.Model.V24.Datatype.CE ret = null;
			try {
				// rep is 0-based and passed straight to GetField. Whether an index past the
				// current count creates a repetition or fails is decided there; a failure surfaces
				// as the wrapped Exception below.
				ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
			} catch (Exception e) {
			   HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			   // There is no separate HL7Exception catch here, but the caller sees the same
			   // wrapped Exception as from the other getters.
			   throw new Exception("An unexpected error ocurred", e);
			}
			return ret;
		}

		/** 
		* Returns all repetitions of ShuRuMa (输入码 (医疗服务项目, 手术与操作)).
		*/
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try {
				// GetField without a repetition index returns the repetitions that currently
				// exist; for example, two entered codes give an array of length 2.
				NHapi.Base.Model.IType[] f = this.GetField(7);
				// The typed array has the same length as the untyped one, including zero when no
				// repetitions exist.
				ret = new NHapi.Model.V24.Datatype.CE[f.Length];
				for (int i = 0; i < ret.Length; i++) {
					// Each element is cast one by one because GetField returns the base IType
					// array. The result is a new array holding the same field objects, so edits to
					// those objects affect the segment.
					ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
				}
			} catch (HL7Exception e) {
			  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			  throw new Exception("An unexpected error ocurred", e);
			} catch (Exception e) {
			  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			  throw new Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
		
		/** 
		* Returns the number of existing repetitions of ShuRuMa 
		*/ 
		public int ShuRuMaRepetitionsUsed { 
			get { 
				int reps = -1;
				try {
					// The count comes from AbstractSegment for field 7; the -1 start value never
					// reaches the caller, because every failure path throws.
					reps = this.GetTotalFieldRepetitionsUsed(7);
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				} catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred", e);
				}
				return reps;
			} 
		}

		///<summary>
		/// Returns XiuGaiRen (修改人) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get{
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
				  // Field 8 is a required XCN with length 20.
				  ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns XiuGaiSJ (修改时间) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSJ { 
			get{
			   NHapi.Model.V24.Datatype.TS ret = null;
			   try {
				  // Field 9 is a required TS with length 26.
				  ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns XiTongBZ (系统标志) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.IS XiTongBZ { 
			get{
			   NHapi.Model.V24.Datatype.IS ret = null;
			   try {
				  // Field 10 is the IS field built with the extra constructor argument in the
				  // constructor.
				  ret = (NHapi.Model.V24.Datatype.IS)this.GetField(10, 0);
			   } catch (HL7Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
	}
}
