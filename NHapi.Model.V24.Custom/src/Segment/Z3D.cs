/*
 * Defines an eleven-field custom segment in the NHapi V24 model and exposes each field through a
 * typed accessor. The constructor registers the fields in order with AbstractSegment.add, and that
 * order fixes the 1-based field numbers that every getter later passes to GetField. Each getter
 * fetches repetition 0 of its field, or a chosen repetition of the repeating field 8, casts it to
 * the registered datatype, and turns any failure into a logged System.Exception. Registration and
 * lookup are tied only by position, so the add calls and the numbers in the getters must be
 * changed together.
 */
using System;
using NHapi.Base;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base.Log;
namespace NHapi.Model.V24.Segment{

///<summary>
/// Represents an HL7 Z3D message segment.
/// This segment has the following fields:<ol>
///<li>YAO_PIN_ZBM_ID (药品主别名ID) <b> required </b> </li>
///<li>YAO_PIN_MC (药品名称) <b> optional </b> </li>
///<li>ZHU_MING_ID (主名ID) <b> optional </b> </li>
///<li>GUI_GE_ID (规格ID) <b> optional </b> </li>
///<li>XIU_GAI_REN (修改人) <b> required </b> </li>
///<li>XIU_GAI_SJ (修改时间) <b> required </b> </li>
///<li>ZUO_FEI_BZ (作废标志) <b> required </b> </li>
///<li>SHU_RU_MA (输入码) <b> optional repeating </b> </li>
///<li>YAO_PIN_LX (药品类型) <b> required </b> </li>
///<li>YAO_PIN_ID (药品ID) <b> optional </b> </li>
///<li>JIA_GE_ID (价格ID) <b> optional </b> </li>
///</ol>
///</summary>
[Serializable]
public class Z3D : AbstractSegment {

	/// <summary>
	/// Creates a Z3D segment object that belongs to no message.
	/// </summary>
	public Z3D() : this(null, null){
	}

	/** 
	* Creates a Z3D (药品主别名) segment object that belongs to the given 
	* message.
	* @param parent the parent message which owns this segment.
	* @param factory the model class factory which will instantiate the subcomponents.
	*/ 
	public Z3D(IGroup parent, IModelClassFactory factory) : base(parent,factory){
		// Message is read once and passed to every datatype constructor through the object array,
		// so each field is created against the same message as the segment.
		IMessage message = Message;
		try {
			// The arguments are the datatype, the required flag, the maximum repetitions, the
			// maximum length, the constructor arguments and the description; this first add
			// becomes field 1, the next becomes field 2, and so on up to field 11.
			this.add(typeof(NHapi.Model.V24.Datatype.ST),true, 1, 10, new Object[]{ message}, "药品主别名ID");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 100, new Object[]{ message}, "药品名称");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 10, new Object[]{ message}, "主名ID");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 10, new Object[]{ message}, "规格ID");
			this.add(typeof(NHapi.Model.V24.Datatype.XCN),true, 1, 20, new Object[]{ message}, "修改人");
			this.add(typeof(NHapi.Model.V24.Datatype.TS),true, 1, 26, new Object[]{ message}, "修改时间");
			this.add(typeof(NHapi.Model.V24.Datatype.NM),true, 1, 1, new Object[]{ message}, "作废标志");
			// A maximum repetition count of 0 lets field 8 repeat without limit, which is why it
			// alone has the indexed getter, the array getter and the count below; every other
			// field here allows one repetition.
			this.add(typeof(NHapi.Model.V24.Datatype.CE),false, 0, 100, new Object[]{ message}, "输入码");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),true, 1, 1, new Object[]{ message}, "药品类型");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 10, new Object[]{ message}, "药品ID");
			this.add(typeof(NHapi.Model.V24.Datatype.ST),false, 1, 10, new Object[]{ message}, "价格ID");
		} catch(HL7Exception e){
			// Only HL7Exception is caught, and it is logged rather than rethrown, so the segment
			// is still constructed; any field whose add call had not yet run is left unregistered.
			HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		}
	}

	public NHapi.Model.V24.Datatype.ST YaoPinZbmId {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				// Repetition 0 is the single allowed occurrence; the cast must match the ST type
				// registered for field 1, otherwise the InvalidCastException lands in the general
				// catch below.
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(1, 0);
			} catch(HL7Exception e){
				// Both catch branches log the error and wrap it in a plain System.Exception, with
				// the original as the inner exception, so callers see one exception type whatever
				// went wrong.
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred", e);
			}
			return ret;
		}
	}

	public NHapi.Model.V24.Datatype.ST YaoPinMc {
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

	public NHapi.Model.V24.Datatype.ST ZhuMingId {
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

	public NHapi.Model.V24.Datatype.ST GuiGeId {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(4, 0);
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

	public NHapi.Model.V24.Datatype.XCN XiuGaiRen {
		get{
			NHapi.Model.V24.Datatype.XCN ret = null;
			try {
				// Field 5 was registered as XCN, so this cast and the matching add call in the
				// constructor must change together.
				ret = (NHapi.Model.V24.Datatype.XCN)this.GetField(5, 0);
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

	public NHapi.Model.V24.Datatype.TS XiuGaiSj {
		get{
			NHapi.Model.V24.Datatype.TS ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.TS)this.GetField(6, 0);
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
				// ZuoFeiBz is a required NM field whose registration limits it to one character.
				ret = (NHapi.Model.V24.Datatype.NM)this.GetField(7, 0);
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
			// rep is 0-based, as the single-field getters show by using 0; this method has a
			// single catch, so HL7Exception from GetField and any cast failure are both logged and
			// wrapped here.
			ret = (NHapi.Model.V24.Datatype.CE)this.GetField(8, rep);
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
			// GetField(8) without an index returns every existing repetition as IType; each one is
			// cast to CE into a new array of the same length, so with no repetitions the result is
			// an empty array rather than null.
			IType[] f = this.GetField(8);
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
			// The -1 start value is never returned, because both catch branches throw; on success
			// the count comes straight from GetTotalFieldRepetitionsUsed. For example, on a fresh
			// segment where only GetShuRuMa(0) and then GetShuRuMa(1) have been called, the count
			// is 2.
			int reps = -1;
			try {
				reps = this.GetTotalFieldRepetitionsUsed(8);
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




	public NHapi.Model.V24.Datatype.ST YaoPinLx {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				// Field 9 is read as ST here, while the Z3H property of the same name reads an NM,
				// so code shared across the two segments cannot treat YaoPinLx as one type.
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(9, 0);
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

	public NHapi.Model.V24.Datatype.ST YaoPinID {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(10, 0);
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

	public NHapi.Model.V24.Datatype.ST JiaGeID {
		get{
			NHapi.Model.V24.Datatype.ST ret = null;
			try {
				// Field 11 is the last registered field; a new field after it needs another add
				// call at the end of the constructor and a getter that uses number 12.
				ret = (NHapi.Model.V24.Datatype.ST)this.GetField(11, 0);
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
