/*
 * Defines another eleven-field custom segment in the NHapi V24 model, with typed accessors over
 * AbstractSegment storage. Construction registers the fields in sequence, and each getter later
 * asks GetField for the field at the matching 1-based position and casts it to the registered
 * datatype. Only field 9 repeats, so it gets an indexed getter, an all-repetitions getter and a
 * count, while the rest read repetition 0. Errors during lookup are logged and rethrown as
 * System.Exception, but errors during registration are only logged.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment{

///<summary>
/// Represents an HL7 Z3H message segment.
/// This segment has the following fields:<ol>
///<li>YAO_PIN_FL_ID (药品分类ID) <b> required </b> </li>
///<li>YAO_PIN_FL_MC (药品分类名称) <b> optional </b> </li>
///<li>FU_LEI_ID (父类ID) <b> optional </b> </li>
///<li>MO_JI_BZ (末级标志) <b> optional </b> </li>
///<li>YAO_PIN_LX (药品类型) <b> optional </b> </li>
///<li>BIAO_ZHUN_BM (标准编码) <b> optional </b> </li>
///<li>SHUN_XU_HAO (顺序号) <b> optional </b> </li>
///<li>ZUO_FEI_BZ (作废标志) <b> required </b> </li>
///<li>SHU_RU_MA (输入码) <b> optional repeating </b> </li>
///<li>XIU_GAI_REN (修改人) <b> required </b> </li>
///<li>XIU_GAI_SJ (修改时间) <b> required </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z3H : AbstractSegment {

	/// <summary>
	/// Creates a Z3H segment object that belongs to no message.
	/// </summary>
	public Z3H() : this(null, null){
	}

	/** 
	* Creates a Z3H (药品分类编码) segment object that belongs to the given 
	* message.
	* @param parent the parent message which owns this segment.
	* @param factory the model class factory which will instantiate the subcomponents.
	*/ 
	public Z3H(IGroup parent, IModelClassFactory factory) : base(parent,factory){
		// The owning message is fetched once and supplied as the sole constructor argument for
		// every field datatype, so all fields share the segment's message.
		IMessage message = Message;
		try {
			// The arguments are the datatype, the required flag, the maximum repetitions, the
			// maximum length, the constructor arguments and the description; the position of each
			// add call is the field number used by the getters below.
			this.add(typeof(NHapi.Model.V24.Datatype.ST),true, 1, 10, new Object[]{ message}, "药品分类ID");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new Object[]{ message}, "药品分类名称");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 10, new Object[]{ message}, "父类ID");
			// Fields 4 and 5 are optional NM values limited to one character, unlike field 8,
			// which is also a one-character NM but is required.
			this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new Object[]{ message}, "末级标志");
			this.add(typeof(NHapi.Model.V24.Datatype.NM),false, 1, 1, new Object[]{ message}, "药品类型");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 20, new Object[]{ message}, "标准编码");
			// Field 7 uses SI, the HL7 sequence ID datatype, with a maximum length of 6.
			this.add(typeof(NHapi.Model.V24.Datatype.SI),false, 1, 6, new Object[]{ message}, "顺序号");
			this.add(typeof(NHapi.Model.V24.Datatype.NM),true, 1, 1, new Object[]{ message}, "作废标志");
			// A maximum repetition count of 0 lets field 9 repeat without limit, so it is read
			// through the indexed getter, the array getter and the repetition count.
			this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 0, 100, new Object[]{ message}, "输入码");
			this.add(typeof(NHapi.Model.V24.Datatype.XCN),true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(NHapi.Model.V24.Datatype.TS),true, 1, 26, new Object[]{ message}, "修改时间");
		} catch(HL7Exception e){
			// An HL7Exception during registration is logged and swallowed, so construction still
			// completes, but the fields after the failing add call are not registered.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		}
	}

	public NHapi.Model.V24.Datatype.ST YaoPinFlId {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				// Repetition 0 is the only occurrence of field 1; if the cast does not match the
				// registered ST type, the InvalidCastException goes to the general catch below.
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
			} catch(HL7Exception e){
				// Both branches log and wrap the error in a System.Exception that keeps the
				// original as the inner exception, giving callers a single exception type.
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.ST YaoPinFlMc {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(2, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.ST FuLeiId {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(3, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.NM MoJiBz {
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.NM)this.GetField(4, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	/// <summary>
	/// YaoPinLx here reads an NM from field 5, whereas Z3D exposes a property of the same name as
	/// ST at field 9, so the two are not interchangeable.
	/// </summary>
	public NHapi.Model.V24.Datatype.NM YaoPinLx {
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.NM)this.GetField(5, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.ST BiaoZhunBm {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(6, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.SI ShunXuHao {
		get{
			NHapi.Model.V24.Datatype.SI ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.SI)this.GetField(7, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.NM ZuoFeiBz {
		get{
			NHapi.Model.V24.Datatype.NM ret = null;
			try {
				// ZuoFeiBz sits at field 8 here but at field 7 in Z3D; each number comes from its
				// own class's add order.
				ret = (NHapi.Model.V24.Datatype.NM)this.GetField(8, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}
	/// <summary>
	/// Returns
	/// SHU_RU_MA (输入码) - creates it if necessary
	/// </summary>
	public NHapi.Model.V24.Datatype.CE GetShuRuMa(int rep) { 
		NHapi.Model.V24.Datatype.CE ret = null;
		try {
			// rep is 0-based; with a single catch for Exception, an HL7Exception from GetField and
			// a failed cast are handled the same way: they are logged and wrapped.
			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(9, rep);
		} catch (Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}
	/// <summary>
	/// Returns all repetitions of SHU_RU_MA (输入码) (creates it if necessary)
	/// </summary>
	public NHapi.Model.V24.Datatype.CE[] GetShuRuMa() {
		NHapi.Model.V24.Datatype.CE[] ret = null;
		try {
			// GetField(9) with no index yields all current repetitions; they are copied one by one
			// into a CE array of equal length, so a field with no repetitions gives an empty
			// array, not null.
			IType[] f = this.GetField(9);
			ret = new NHapi.Model.V24.Datatype.CE[f.Length];
			for(int i = 0; i < ret.Length; i++) {
				ret[i] = (NHapi.Model.V24.Datatype.CE)f[i];
			}
		} catch (HL7Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		} catch (Exception e) {
			HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
			throw new System.Exception("An unexpected error ocurred", e);
		}
		return ret;
	}
	/// <summary>
	/// Returns a count of the current number of repetitions of SHU_RU_MA (输入码).
	/// This method does <i>not</i> create a new repetition.
	/// </summary> 
	public int ShuRuMaRepetitionsUsed { 
		get {
			// Both catches throw, so the initial -1 is never returned and the value is whatever
			// GetTotalFieldRepetitionsUsed reports. For example, after GetShuRuMa(0) has been
			// called once on a fresh segment, the count is 1.
			int reps = -1;
			try {
				reps = this.GetTotalFieldRepetitionsUsed(9);
			} catch (HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return reps;
		}	
	}

	public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
		get{
			NHapi.Model.V24.Datatype.XCN ret = null;
			try {
				// XiuGaiRen and the time field come after the repeating field, so their numbers
				// are 10 and 11; inserting a field before them shifts both.
				ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(10, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	/// <summary>
	/// The property is spelled XiuGaiSJ here and XiuGaiSj in Z3D, so callers must use each class's
	/// own casing.
	/// </summary>
	public NHapi.Model.V24.Datatype.TS XiuGaiSJ {
		get{
			NHapi.Model.V24.Datatype.TS ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.TS)this.GetField(11, 0);
			} catch(HL7Exception e){
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}



}
}
