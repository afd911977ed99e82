using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{	
	///<summary>
	/// Represents the Z6G message segment (). This segment has the following fields:<ol>
	///<li>Z6G-1: JianChaBwId (检查部位ID) </li>
	///<li>Z6G-2: JianChaBwMc (检查部位名称) </li>
	///<li>Z6G-3: YingWenMc (英文名称) </li>
	///<li>Z6G-4: ShunXuHao (顺序号) </li>
	///<li>Z6G-5: JianChaLx (检查类型) </li>
	///<li>Z6G-6: JiJiaBw (计价部位) </li>
	///<li>Z6G-7: JiaoPianSl (胶片数量) </li>
	///<li>Z6G-8: MoJiBz (末级标志) </li>
	///<li>Z6G-9: MenZhenSy (门诊使用) </li>
	///<li>Z6G-10: ZhuYuanSy (住院使用) </li>
	///<li>Z6G-11: ZuoFeiBZ (作废标志) </li>
	///<li>Z6G-12: TiJianSy (体检使用) </li>
	///<li>Z6G-13: ShuRuMa (输入码) </li>
	///<li>Z6G-14: JianChaKS (执行科室) </li>
	///<li>Z6G-15: JianChaSM (检查说明) </li>
	///<li>Z6G-16: DaoYiSM (导医说明) </li>
	///<li>Z6G-17: BuWeiLB (部位类别) </li>
	///</ol>
	///</summary>
	[Serializable]
	public class Z6G : AbstractSegment {

		///<summary>
		/// Creates a new Z6G Segment without a parent group or factory
		///</summary>
		public Z6G() : this(null, null){
		}

		///<summary>
		/// Creates a new Z6G Segment
		///</summary>
		public Z6G(IGroup parent, IModelClassFactory factory) : base(parent, factory){
		   // Every field type is constructed with the owning message, so it is read once and
		   // passed to each add.
		   IMessage message = Message;
		   try {
					// Field numbers come from the order of these add calls: the first call is
					// field 1, and GetField(1, ...) reads it. Inserting, removing or reordering a
					// call shifts every later field and breaks the getters. The arguments are
					// type, required flag, maximum repetitions, maximum length, constructor
					// arguments for the type, and description.
					this.add(typeof(ST), true, 1, 10, new object[]{ message}, "检查部位ID");//Z6G-1
					this.add(typeof(ST), false, 1, 100, new object[]{ message}, "检查部位名称");//Z6G-2
					this.add(typeof(ST), false, 1, 100, new object[]{ message}, "英文名称");//Z6G-3
					// An SI value has a maximum length of 6 here, so the sequence number can have
					// at most six digits.
					this.add(typeof(SI), false, 1, 6, new object[]{ message}, "顺序号");//Z6G-4
					this.add(typeof(CE), false, 1, 100, new object[]{ message}, "检查类型");//Z6G-5
					this.add(typeof(CE), false, 1, 100, new object[]{ message}, "计价部位");//Z6G-6
					this.add(typeof(NM), false, 1, 6, new object[]{ message}, "胶片数量");//Z6G-7
					// Fields 8 to 12 are numeric with a maximum length of 1, so each holds a
					// single character such as a one-digit value.
					this.add(typeof(NM), false, 1, 1, new object[]{ message}, "末级标志");//Z6G-8
					this.add(typeof(NM), false, 1, 1, new object[]{ message}, "门诊使用");//Z6G-9
					this.add(typeof(NM), false, 1, 1, new object[]{ message}, "住院使用");//Z6G-10
					// Only fields 1 and 11 are marked required. The rest may be absent from a
					// parsed message, and their getters still return an object, created empty on
					// demand.
					this.add(typeof(NM), true, 1, 1, new object[]{ message}, "作废标志");//Z6G-11
					this.add(typeof(NM), false, 1, 1, new object[]{ message}, "体检使用");//Z6G-12
					// Fields 13 to 16 pass 0 as the maximum repetitions, which NHapi treats as
					// unlimited. That is why only these four fields have indexed getters, arrays
					// and repetition counts. Every other field allows one repetition, so only rep
					// 0 is valid for it.
					this.add(typeof(CE), false, 0, 100, new object[]{ message}, "输入码");//Z6G-13
					this.add(typeof(CE), false, 0, 100, new object[]{ message}, "执行科室");//Z6G-14
					this.add(typeof(ST), false, 0, 250, new object[]{ message}, "检查说明");//Z6G-15
					this.add(typeof(ST), false, 0, 250, new object[]{ message}, "导医说明");//Z6G-16
					this.add(typeof(ST), false, 1, 250, new object[]{ message}, "部位类别");//Z6G-17
			} catch(HL7Exception e) {
				// The failure is logged and then swallowed, so the segment is still built. Fields
				// after the failing add are never defined, and their getters will later throw.
				HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
			}
		}

		///<summary>
		/// Returns
		/// Z6G-1: "JianChaBwId (检查部位ID)" - creates it if necessary
		///</summary>
		public ST JianChaBwId { 
			get{
				ST ret = null;
				try {
					// Repetition 0 is the only one allowed for this field. GetField creates it
					// empty if the message did not contain it, so the result is not null when the
					// call succeeds.
					ret = (ST)this.GetField(1, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					// Any failure, including an undefined field number or a cast to the wrong
					// type, surfaces as a plain Exception with the original kept as the inner
					// exception.
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-2: "JianChaBwMc (检查部位名称)" - creates it if necessary
		///</summary>
		public ST JianChaBwMc { 
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(2, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-3: "YingWenMc (英文名称)" - creates it if necessary
		///</summary>
		public ST YingWenMc { 
			get{
				ST ret = null;
				try {
					ret = (ST)this.GetField(3, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-4: "ShunXuHao (顺序号)" - creates it if necessary
		///</summary>
		public SI ShunXuHao { 
			get{
				SI ret = null;
				try {
					ret = (SI)this.GetField(4, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-5: "JianChaLx (检查类型)" - creates it if necessary
		///</summary>
		public CE JianChaLx { 
			get{
				CE ret = null;
				try {
					ret = (CE)this.GetField(5, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-6: "JiJiaBw (计价部位)" - creates it if necessary
		///</summary>
		public CE JiJiaBw { 
			get{
				CE ret = null;
				try {
					ret = (CE)this.GetField(6, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-7: "JiaoPianSl (胶片数量)" - creates it if necessary
		///</summary>
		public NM JiaoPianSl { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(7, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-8: "MoJiBz (末级标志)" - creates it if necessary
		///</summary>
		public NM MoJiBz { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(8, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-9: "MenZhenSy (门诊使用)" - creates it if necessary
		///</summary>
		public NM MenZhenSy { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(9, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-10: "ZhuYuanSy (住院使用)" - creates it if necessary
		///</summary>
		public NM ZhuYuanSy { 
			get{
				NM ret = null;
				try {
					// The flag fields 9, 10 and 12 are read the same way. Their content is not
					// checked here beyond NM typing.
					ret = (NM)this.GetField(10, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-11: "ZuoFeiBZ (作废标志)" - creates it if necessary
		///</summary>
		public NM ZuoFeiBZ { 
			get{
				NM ret = null;
				try {
					// Field 11 is the required void flag. An empty object is still returned if it
					// is missing, so callers cannot tell absence from an empty value by the return
					// alone.
					ret = (NM)this.GetField(11, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-12: "TiJianSy (体检使用)" - creates it if necessary
		///</summary>
		public NM TiJianSy { 
			get{
				NM ret = null;
				try {
					ret = (NM)this.GetField(12, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

		///<summary>
		/// Returns
		/// Z6G-13: "ShuRuMa (输入码)" - creates it if necessary
		///</summary>
		public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// A rep beyond the repetitions already present makes GetField add new empty
				// repetitions up to that index. Reading with a large rep therefore grows the
				// field, and ShuRuMaRepetitionsUsed goes up. For example, with 2 repetitions
				// present, rep 2 makes the count 3.
				ret = (CE)this.GetField(13, rep);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns all repetitions of ShuRuMa (输入码) (Z6G-13).
		/// </summary>
		public CE[] GetShuRuMa() {
			CE[] ret = null;
			try {
				// This only returns repetitions that already exist. If the field is absent, the
				// array is empty rather than null, and nothing is created.
				IType[] f = this.GetField(13);
				ret = new CE[f.Length];
				for(int i = 0; i < ret.Length; i++) {
					// Each element is cast to the type registered for field 13. If the type in the
					// add call changes, this cast must change with it.
					ret[i] = (CE)f[i];
				}
			} catch(HL7Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		///<summary>
		/// Returns a count of the current number of repetitions of ShuRuMa (输入码) (Z6G-13).  
		/// This method does not create any new reptetitions.
		///</summary>
		public int ShuRuMaRepetitionsUsed { 
			get { 
				try {
					// This counts only existing repetitions and is safe to call before indexing.
					// Valid indexes run from 0 to the count minus 1 without growing the field.
					return this.GetTotalFieldRepetitionsUsed(13); 
				} catch(HL7Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
			}
		}

		///<summary>
		/// Returns
		/// Z6G-14: "JianChaKS (执行科室)" - creates it if necessary
		///</summary>
		public CE GetJianChaKS(int rep) { 
			CE ret = null;
			try {
				// As with field 13, an index past the end appends empty repetitions before
				// returning the requested one.
				ret = (CE)this.GetField(14, rep);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns all repetitions of JianChaKS (执行科室) (Z6G-14).
		/// </summary>
		public CE[] GetJianChaKS() {
			CE[] ret = null;
			try {
				// The result is empty, not null, when no repetitions of field 14 exist.
				IType[] f = this.GetField(14);
				ret = new CE[f.Length];
				for(int i = 0; i < ret.Length; i++) {
					ret[i] = (CE)f[i];
				}
			} catch(HL7Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		///<summary>
		/// Returns a count of the current number of repetitions of JianChaKS (执行科室) (Z6G-14).  
		/// This method does not create any new reptetitions.
		///</summary>
		public int JianChaKSRepetitionsUsed { 
			get { 
				try {
					return this.GetTotalFieldRepetitionsUsed(14); 
				} catch(HL7Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
			}
		}

		///<summary>
		/// Returns
		/// Z6G-15: "JianChaSM (检查说明)" - creates it if necessary
		///</summary>
		public ST GetJianChaSM(int rep) { 
			ST ret = null;
			try {
				// Field 15 is free text of up to 250 characters per repetition. Asking for an
				// index past the end appends empty repetitions first.
				ret = (ST)this.GetField(15, rep);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns all repetitions of JianChaSM (检查说明) (Z6G-15).
		/// </summary>
		public ST[] GetJianChaSM() {
			ST[] ret = null;
			try {
				// The result is empty when the field is absent. No repetitions are created here.
				IType[] f = this.GetField(15);
				ret = new ST[f.Length];
				for(int i = 0; i < ret.Length; i++) {
					ret[i] = (ST)f[i];
				}
			} catch(HL7Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		///<summary>
		/// Returns a count of the current number of repetitions of JianChaSM (检查说明) (Z6G-15).  
		/// This method does not create any new reptetitions.
		///</summary>
		public int JianChaSMRepetitionsUsed { 
			get { 
				try {
					return this.GetTotalFieldRepetitionsUsed(15); 
				} catch(HL7Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
			}
		}

		///<summary>
		/// Returns
		/// Z6G-16: "DaoYiSM (导医说明)" - creates it if necessary
		///</summary>
		public ST GetDaoYiSM(int rep) { 
			ST ret = null;
			try {
				// Field 16 behaves like field 15: indexing past the end appends empty repetitions.
				ret = (ST)this.GetField(16, rep);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns all repetitions of DaoYiSM (导医说明) (Z6G-16).
		/// </summary>
		public ST[] GetDaoYiSM() {
			ST[] ret = null;
			try {
				// The result is empty when the field is absent. The elements are the segment's own
				// field objects, so changing one changes the segment.
				IType[] f = this.GetField(16);
				ret = new ST[f.Length];
				for(int i = 0; i < ret.Length; i++) {
					ret[i] = (ST)f[i];
				}
			} catch(HL7Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
			    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		///<summary>
		/// Returns a count of the current number of repetitions of DaoYiSM (导医说明) (Z6G-16).  
		/// This method does not create any new reptetitions.
		///</summary>
		public int DaoYiSMRepetitionsUsed { 
			get { 
				try {
					return this.GetTotalFieldRepetitionsUsed(16); 
				} catch(HL7Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
			}
		}

		///<summary>
		/// Returns
		/// Z6G-17: "BuWeiLB (部位类别)" - creates it if necessary
		///</summary>
		public ST BuWeiLB { 
			get{
				ST ret = null;
				try {
					// Field 17 is the last one added. It allows a single repetition of text up to
					// 250 characters and is not required.
					ret = (ST)this.GetField(17, 0);
				} catch(Exception e) {
				    HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
		}

	}
}
