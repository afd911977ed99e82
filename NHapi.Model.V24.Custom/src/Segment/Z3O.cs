using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Base.Log;
using NHapi.Base.Model;

namespace NHapi.Model.V24.Segment
{
    ///<summary>
    ///Represents the Z3O message segment (weizhi). 
    ///This segment has the following fields:<p>
    ///WeiZhiID (ST) <b> </b><br>
    ///WeiZhiMc (ST) <b> </b><br>
    ///YingYongId (ST) <b> </b><br>
    ///YaoPinId (ST) <b> </b><br>
    ///GuiGeId (ST) <b> </b><br>
    ///JiaGeId (ST) <b> </b><br>
    ///XiuGaiRen (XCN) <b> </b><br>
    ///XiuGaiSJ (TS) <b> </b><br>
    ///</summary>
    [Serializable]
	public class Z3O : AbstractSegment 
	{
		///<summary>
		/// Creates a new Z3O segment without a parent or factory
		///</summary>
		public Z3O() : this(null, null)
		{
		}

		///<summary>
		/// Creates a new Z3O segment
		///</summary>
		public Z3O(IGroup parent, IModelClassFactory factory) : base(parent,factory)
		{
			// Every field is registered against the owning message; with the parameterless
			// constructor both parent and factory are null, so the fields belong to no message.
			IMessage i = Message;
			try
			{
				// Registration order fixes the 1-based field numbers used by the getters: this
				// call is field 1, the last one below is field 8. Inserting or reordering a line
				// here silently shifts every getter after it.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ i}, "位置ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ i}, "位置名称");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ i}, "应用ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ i}, "药品ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ i}, "规格ID");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 10, new Object[]{ i}, "价格ID");
				// Fields 7 and 8 are required again; 7 is an XCN of at most 20 characters, 8 a TS
				// of at most 26.
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ i}, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ i}, "修改时间");
			}
			catch(HL7Exception e)
			{
				// A failure is only logged, so the segment may be left with fewer fields than the
				// getters expect; a later GetField on a missing index then fails inside the
				// getter.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}
	
		///<summary>
		/// Returns
		/// WeiZhiID (位置ID) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST WeiZhiID{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Repetition 0 is the first occurrence; the cast must match the type
					// registered for field 1, or the catch below turns the mismatch into a generic
					// exception.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				}
				catch(HL7Exception e)
				{
					// HL7Exception is wrapped in a plain Exception, so callers cannot catch
					// HL7Exception from this property, only Exception with the original as
					// InnerException.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					// Any other failure, including an InvalidCastException from a wrong field
					// type, is logged and rethrown wrapped the same way.
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// WeiZhiMc (位置名称) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST WeiZhiMc{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Field 2 corresponds to the second add call in the constructor.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// YingYongId (应用ID) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST YingYongId{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Field 3 corresponds to the third add call.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// YaoPinId (药品ID) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST YaoPinId{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Field 4 corresponds to the fourth add call.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(4, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// GuiGeId (规格ID) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST GuiGeId{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Field 5 corresponds to the fifth add call.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(5, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// JiaGeId (价格ID) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST JiaGeId{ 
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try
				{
					// Field 6 corresponds to the sixth add call.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(6, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// XiuGaiRen (修改人) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen{ 
			get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try
				{
					// Field 7 is registered as XCN, so the cast here must stay XCN.
					ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(7, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}

		///<summary>
		/// Returns
		/// XiuGaiSJ (修改时间) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSJ{ 
			get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try
				{
					// Field 8 is registered as TS, so the cast here must stay TS.
					ret = (NHapi.Model.V24.Datatype.TS)this.GetField(8, 0);
				}
				catch(HL7Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				catch(Exception e)
				{
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
    		}
		}



	}
}
