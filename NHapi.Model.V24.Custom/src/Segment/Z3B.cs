using System;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Log;
using NHapi.Base.Parser;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Datatype;



namespace NHapi.Model.V24.Segment
{
	///<summary>
	/// Represents an HL7 Z3B message segment.
	/// This segment has the following fields:<ol>
	///<li>Z3B-1: "",药品产地 99YP24 (ST) <b> </li>
	///<li>Z3B-2: "",产地名称 99HC100 (ST) </li>
	///<li>Z3B-3: "",产地类别 99YP100 (CE) </li>
	///<li>Z3B-4: "",药品类型 99TC1 (NM) </li>
	///<li>Z3B-5: "",标准编码 99YP20 (ST) </li>
	///<li>Z3B-6: "",作废标志 99HC1 (NM) <b> </li>
	///<li>Z3B-7: "",输入码 HSD100 (CE) </li>
	///<li>Z3B-8: "",修改人 99YH20 (XCN) <b> </li>
	///<li>Z3B-9: "",修改时间 99YH26 (TS) <b> </li>
	///</ol>
	///</summary>
	[Serializable]
    public class Z3B : AbstractSegment 
    {
		///<summary>
        /// Creates a new Z3B segment
        ///</summary>
        public Z3B() : 
                this(null, null)
        {
		}

		///<summary>
        ///Creates a new Z3B Segment
		///</summary>
		public Z3B(IGroup parent, IModelClassFactory factory) : base(parent,factory)
        {
			// The parent's message is handed to every field type's constructor so each field
			// belongs to the same message.
			IMessage message = Message;

			// A failure here is only logged, so the segment still exists with just the fields
			// added before the throwing call; later accessors for the rest then fail.
			try {
				// Fields are registered in order, so the Nth add call becomes field N that the
				// accessors read by number; reordering these calls changes which position every
				// accessor and the parser see. Arguments are type, required flag, max repetitions,
				// max length, constructor args and name.
				this.add(typeof(NHapi.Model.V24.Datatype.ST), true, 1, 10, new Object[]{ message}, "药品产地");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 100, new Object[]{ message}, "产地名称");
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 1, 100, new Object[]{ message}, "产地类别");
				// Both NM fields allow a length of only 1, so a single digit fits.
				this.add(typeof(NHapi.Model.V24.Datatype.NM), false, 1, 1, new Object[]{ message}, "药品类型");
				this.add(typeof(NHapi.Model.V24.Datatype.ST), false, 1, 20, new Object[]{ message}, "标准编码");
				this.add(typeof(NHapi.Model.V24.Datatype.NM), true, 1, 1, new Object[]{ message}, "作废标志");
				// Max repetitions of 0 is the only unlimited entry here, which is why field 7
				// alone gets an indexed getter, an array getter and a repetition count.
				this.add(typeof(NHapi.Model.V24.Datatype.CE), false, 0, 100, new Object[]{ message}, "输入码");
				// Only fields 1, 6, 8 and 9 are passed as required.
				this.add(typeof(NHapi.Model.V24.Datatype.XCN), true, 1, 20, new Object[]{ message}, "修改人");
				this.add(typeof(NHapi.Model.V24.Datatype.TS), true, 1, 26, new Object[]{ message}, "修改时间");
			} catch(HL7Exception e) {
				// The logger is fetched only when an error happens rather than held in a field.
				ILog log = HapiLogFactory.GetHapiLog(this.GetType());
				log.Error("Can't instantiate " + this.GetType().Name, e);
			}
        }

		///<summary>
		/// Returns 药品产地 (药品产地) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST ChanDiId {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					// Repetition 0 is requested, so for these single-valued fields the getter
					// returns the first occurrence.
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    // Both the HL7Exception and any other failure are logged and rethrown wrapped
                    // in a plain Exception, so callers cannot catch HL7Exception from these
                    // properties.
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 产地名称 (产地名称) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST ChanDiMc {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 产地类别 (产地类别) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.CE ChanDiLb {
			get{
				NHapi.Model.V24.Datatype.CE ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.CE)this.GetField(3, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 药品类型 (药品类型) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.NM YaoPinLx {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(4, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 标准编码 (标准编码) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.ST BiaoZhunBm {
			get{
				NHapi.Model.V24.Datatype.ST ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.ST)this.GetField(5, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 作废标志 (作废标志) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.NM ZuoFeiBz {
			get{
				NHapi.Model.V24.Datatype.NM ret = null;
				try {
					ret = (NHapi.Model.V24.Datatype.NM)this.GetField(6, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns ShuRuMa (输入码) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep)
		{
			NHapi.Model.V24.Datatype.CE ret = null;
			try 
			{
				  // rep is zero-based and is passed straight to GetField for field 7, with no
				  // range check here.
				  ret = (NHapi.Model.V24.Datatype.CE)this.GetField(7, rep);
			}
			catch (Exception e) {
				 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
			}
		   return ret;
		}

		/// <summary>
		/// Returns ShuRuMa (输入码) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.CE[] GetShuRuMa()
		{
			NHapi.Model.V24.Datatype.CE[] ret = null;
			try 
			{
				// Returns the repetitions currently present; if none are set the loop is skipped
				// and the result is an empty array.
				NHapi.Base.Model.IType[] terser = this.GetField(7);
				ret = new NHapi.Model.V24.Datatype.CE[terser.Length];
				for (int i=0; i < ret.Length; i++)
				{
					// Each element is cast to CE because field 7 was registered with that type; an
					// element of another type would land in the catch below.
					ret[i] = (NHapi.Model.V24.Datatype.CE)terser[i];
				}
			} catch(HL7Exception e) {
				 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
			}
		   return ret;
		}

		///<summary>
		///Gets the number of ShuRuMa repetitions that are currently 
		/// used in this segment. This is one more than the maximum index in the range (0... n-1) 
		/// that can presently be used as a valid parameter 
		///for getShuRuMa").   
		/// <returns> the number of ShuRuMa repetitions currently used</returns>
		///</summary>
		public int ShuRuMaRepetitionsUsed {
			get {
				try {
					// This count is one more than the highest valid rep for GetShuRuMa(int); for
					// example, 3 repetitions means indexes 0 to 2.
					return this.GetTotalFieldRepetitionsUsed(7);
				} catch(HL7Exception e) {
					ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				} catch(Exception e) {
					ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
			}
		}


		///<summary>
		/// Returns 修改人 (修改人) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
			get{
				NHapi.Model.V24.Datatype.XCN ret = null;
				try {
					// Field 8 is registered with a max length of 20 for this composite.
					ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(8, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}

		///<summary>
		/// Returns 修改时间 (修改时间) - creates it if necessary
		///</summary>
		public NHapi.Model.V24.Datatype.TS XiuGaiSj {
			get{
				NHapi.Model.V24.Datatype.TS ret = null;
				try {
					// Field 9 is registered with a max length of 26.
					ret = (NHapi.Model.V24.Datatype.TS)this.GetField(9, 0);
				} catch(HL7Exception e) {
					 ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		              log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);

				} catch(Exception e) {
				   ILog log = HapiLogFactory.GetHapiLog(this.GetType());
		             log.Error("Unexpected problem obtaining field value.  This is a bug.", e);
                    throw new System.Exception("An unexpected error ocurred", e);
				}
                return ret;
 			}
		}




    }
}
