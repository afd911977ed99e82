using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
namespace NHapi.Model.V24.Segment {
	///<summary>
	///Represents the Z2M message segment (职工权限字典). This segment has the following fields:<ul>
	///<li>ZHIGONG () <b> </b></li>
	///<li>QUANXIAN () <b> </b></li>
	///<li>ZuoFeiBZ (作废标志) <b>optional </b></li>
	///<li>XiuGaiRen (修改人) <b> </b></li>
	///<li>XiuGaiSJ (修改时间) <b> </b></li>
	///</ul>
	///</summary>
	[Serializable]
	public class Z2M : AbstractSegment {
		/** 
		* Creates a Z2M (职工权限字典) segment object that belongs to the given 
		* message. 
		*/
		public Z2M() : this(null, null) {	
		}
		public Z2M(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   IMessage message = Message;
		   try {
			  // Field numbers follow this add order: employee is 1, permission 2, void flag 3,
			  // modifier 4 and time 5, and the accessors below rely on that numbering.
			  this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{ message}, "职工");
			  this.add(typeof(NHapi.Model.V24.Datatype.CE), true, 1, 100, new Object[]{ message}, "权限");
			  // Unlike Z1K, the void flag here is optional, though it keeps the same one-digit NM
			  // layout.
			  this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "作废标志");
			  this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message}, "修改人");
			  this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message}, "修改时间");

		   } catch(HL7Exception e) {
			  // As in Z1K, a declaration failure is only logged, and later field access then fails
			  // through the accessors.
			  HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		   }
		}
		
		
		///<summary>
		/// Returns ZHIGONG () - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.CE ZHIGONG { 
			get{
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
				  // This accessor catches only Exception, whereas most other accessors list
				  // HL7Exception first; either way the caller receives a wrapped plain Exception.
				  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(1, 0);
			   } catch (Exception e) {
				  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				  throw new Exception("An unexpected error ocurred", e);
			   }
			   return ret;
			}
		}
		
		
		///<summary>
		/// Returns QUANXIAN () - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.CE QUANXIAN { 
			get{
			   NHapi.Model.V24.Datatype.CE ret = null;
			   try {
				  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(2, 0);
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
				  // Field 3 sits in the same position as in Z1K, so code reading the void flag by
				  // index works for both segments.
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
		/// Returns XiuGaiRen (修改人) - Creates if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen { 
			get{
			   NHapi.Model.V24.Datatype.XCN ret = null;
			   try {
				  // Modifier and time take fields 4 and 5 here but 8 and 9 in Z1K, so shared code
				  // must not assume fixed indexes for them.
				  ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(4, 0);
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
				  ret = (NHapi.Model.V24.Datatype.TS)this.GetField(5, 0);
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
