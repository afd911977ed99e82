using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Datatype;


namespace NHapi.Model.V24.Segment{
    ///<summary>
    /// Represents the Z3E message segment (Geiyao Fangshi). This segment has the following fields:<br>
    /// GEIYAO_FSID (Geiyao Fangshi ID) <b>required </b><br>
    /// GEIYAO_FSMC (Geiyao Fangshi Mingcheng) <b>optional </b><br>
    /// GEIYAO_FSLX (Geiyao Fangshi Leixing) <b>optional </b><br>
    /// QUZHENG_FS (Quzheng Fangshi) <b>optional </b><br>
    /// SHIYONG_CFLX (Shiyong Chufang Leixing) <b>optional </b><br>
    /// JIANYAOFEI_SFFS (Jianyaofei Shoufei Fangshi) <b>optional </b><br>
    /// ZUOFEI_BZ (Zuofei Biaozhi) <b>required </b><br>
    /// SHUNXU_HAO (Shunxu Hao) <b>required </b><br>
    /// MENZHEN_SYBZ (Menzhen Shiyongbiaozhi) <b>optional </b><br>
    /// ZHUYUAN_SYBZ (Zhuyuan Shiyongbiaozhi) <b>optional </b><br>
    /// SHURU_MA (Chinese Character Code for Entry) <b>optional repeating</b><br>
    /// SHIYONG_FW (Shiyong Fanwei) <b>optional </b><br>
    /// XIUGAI_REN (Xiugai Ren) <b>optional </b><br>
    /// XIUGAI_SJ (Xiugai Shijian) <b>optional </b><br>
    /// YINGWEN_MING (Yingwen Ming) <b>optional </b><br>
    /// KAPIAN_LX (Kapian Leixing) <b>optional repeating</b><br>
    /// MENZHEN_ZXBZ (Menzhen Zhixing Biaozhi) <b>optional </b><br>
    /// DAYIN_MC (Dayin Mingcheng) <b>optional </b><br>
    ///</summary>
    [Serializable]
    public class Z3E : AbstractSegment {
        
        /// <summary>
        /// Builds the segment with no parent and no factory; the other constructor defines the
        /// fields.
        /// </summary>
        public Z3E() : 
                this(null,null)
        {
        }

        public Z3E(IGroup parent, IModelClassFactory factory) : 
                base(parent, factory)
        {
		    // Each field is created with the owning message as its constructor argument, so the
		    // message must already be set by the base constructor before any add call.
		    IMessage message = this.Message;
		    try {
			    // Fields are numbered from 1 in the order they are added here, and every accessor
			    // below reads them by that number. Inserting, removing or reordering an add call
			    // shifts every later field and breaks the accessors' casts.
			    this.add(typeof(ST), true, 1, 10, new object[]{ message}, "给药方式ID");
			    this.add(typeof(ST), false, 1, 100, new object[]{ message}, "给药方式名称");
			    this.add(typeof(CE), false, 1, 100, new object[]{ message}, "给药方式类型");
			    this.add(typeof(NM), false, 1, 1, new object[]{ message}, "取整方式");
			    this.add(typeof(ST), false, 1, 3, new object[]{ message}, "适用厨房类型");
			    this.add(typeof(NM), false, 1, 1, new object[]{ message}, "煎药费收费方式");
			    // The arguments are type, required, max repetitions, max length, constructor
			    // arguments for the type and a description. A length of 1 on NM flag fields like
			    // this one allows only a single digit.
			    this.add(typeof(NM), true, 1, 1, new object[]{ message}, "作废标志");
			    // The order number is an SI of at most 6 characters and is required, like fields 1
			    // and 7. These three are the only required fields.
			    this.add(typeof(SI), true, 1, 6, new object[]{ message}, "顺序号");
			    this.add(typeof(NM), false, 1, 1, new object[]{ message}, "门诊使用标志");
			    this.add(typeof(NM), false, 1, 1, new object[]{ message}, "住院使用标志");
			    // Max repetitions 0 means this field may repeat without limit, so GetShuRuMa(rep)
			    // can be called with any non-negative index; the same holds for the card-type
			    // field added at position 16.
			    this.add(typeof(CE), false, 0, 100, new object[]{ message}, "输入码");
			    this.add(typeof(CE), false, 1, 20, new object[]{ message}, "适用范围");
			    this.add(typeof(XCN), false, 1, 20, new object[]{ message}, "修改人");
			    this.add(typeof(TS), false, 1, 26, new object[]{ message}, "修改时间");
			    this.add(typeof(ST), false, 1, 100, new object[]{ message}, "英文名");
			    this.add(typeof(CE), false, 0, 100, new object[]{ message}, "卡片类型");
			    this.add(typeof(NM), false, 1, 1, new object[]{ message}, "门诊执行标志");
			    this.add(typeof(ST), false, 1, 100, new object[]{ message}, "打印名称");
		    } catch(HL7Exception e){
			    // A failure while defining fields is logged and swallowed, so the segment is still
			    // built but may hold fewer fields than the accessors expect. A later GetField on a
			    // missing position then throws through the accessor's wrapper.
			    HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
		    }
        }

        ///<summary>
        /// Returns GEIYAO_FSID (Geiyao Fangshi ID) - creates it if necessary
        ///</summary>
        public ST GeiYaoFsId{ 
            get{
               ST ret = null;
               try {
                  // Repetition 0 is the first repetition. GetField creates it if it does not exist
                  // yet, so a read can grow the segment.
                  ret = (ST)this.GetField(1, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  // Any failure, including an invalid cast when the field type does not match the
                  // add call, is logged and then rethrown wrapped in a plain Exception. Callers
                  // cannot catch HL7Exception here.
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns GEIYAO_FSMC (Geiyao Fangshi Mingcheng) - creates it if necessary
        ///</summary>
        public ST GeiYaoFsMc{ 
            get{
               ST ret = null;
               try {
                  ret = (ST)this.GetField(2, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns GEIYAO_FSLX (Geiyao Fangshi Leixing) - creates it if necessary
        ///</summary>
        public CE GeiYaoFsLx{ 
            get{
               CE ret = null;
               try {
                  ret = (CE)this.GetField(3, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns QUZHENG_FS (Quzheng Fangshi) - creates it if necessary
        ///</summary>
        public NM QuZhengFs{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(4, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns SHIYONG_CFLX (Shiyong Chufang Leixing) - creates it if necessary
        ///</summary>
        public ST ShiYongCfLx{ 
            get{
               ST ret = null;
               try {
                  ret = (ST)this.GetField(5, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns JIANYAOFEI_SFFS (Jianyaofei Shoufei Fangshi) - creates it if necessary
        ///</summary>
        public NM JianYaoFSfFs{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(6, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns ZUOFEI_BZ (Zuofei Biaozhi) - creates it if necessary
        ///</summary>
        public NM ZuoFeiBz{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(7, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns SHUNXU_HAO (Shunxu Hao) - creates it if necessary
        ///</summary>
        public SI ShunXuHao{ 
            get{
               SI ret = null;
               try {
                  ret = (SI)this.GetField(8, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns MENZHEN_SYBZ (Menzhen Shiyongbiaozhi) - creates it if necessary
        ///</summary>
        public NM MenZhenSyBz{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(9, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns ZHUYUAN_SYBZ (Zhuyuan Shiyongbiaozhi) - creates it if necessary
        ///</summary>
        public NM ZhuYuanSyBz{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(10, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns
        /// SHURU_MA (Chinese Character Code for Entry) - creates it if necessary
        /// This is a repeating field, so rep is the zero-based repetition index.
        ///</summary>
        public CE GetShuRuMa(int rep) { 
			CE ret = null;
			try {
				// Asking for a repetition beyond those in use creates it, so reading a high index
				// raises ShuRuMaRepetitionsUsed. The allowed range depends on the unlimited max
				// set for field 11.
				ret = (CE)this.GetField(11, rep);
			} catch (Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

        /// <summary>
        /// Returns all repetitions of SHURU_MA (Chinese Character Code for Entry) - creates it if necessary
        /// </summary>
        public CE[] GetShuRuMa() { 
			CE[] ret = null;
			try {
				// Returns only the repetitions that already exist, so an empty field yields an
				// empty array rather than null. This differs from GetShuRuMa(rep), which creates
				// repetitions.
				IType[] t = this.GetField(11);
				ret = new CE[t.Length];
				for (int i = 0; i < t.Length; i++) {
					ret[i] = (CE) t[i];
				}
			} catch (HL7Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			} catch(Exception e) {
				HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
				throw new System.Exception("An unexpected error ocurred",e);
			}
			return ret;
		}

		/// <summary>
		/// Returns the number of existing repetitions of SHURU_MA
		/// </summary>
		public int ShuRuMaRepetitionsUsed { 
			get {
				try {
					// Counts existing repetitions without creating any, so reading it leaves the
					// segment unchanged.
					int reps = this.GetTotalFieldRepetitionsUsed(11);
					return reps;
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}catch(Exception e){
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
			}
		}

                ///<summary>
        /// Returns SHIYONG_FW (Shiyong Fanwei) - creates it if necessary
        ///</summary>
        public CE ShiYongFw{ 
            get{
               CE ret = null;
               try {
                  // This is the scope field, a single CE limited to one repetition, unlike the
                  // repeating CE fields at positions 11 and 16.
                  ret = (CE)this.GetField(12, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns XIUGAI_REN (Xiugai Ren) - creates it if necessary
        ///</summary>
        public XCN XiuGaiRen{ 
            get{
               XCN ret = null;
               try {
                  ret = (XCN)this.GetField(13, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns XIUGAI_SJ (Xiugai Shijian) - creates it if necessary
        ///</summary>
        public TS XiuGaiShiJian{ 
            get{
               TS ret = null;
               try {
                  // The timestamp field has a maximum length of 26, as set in its add call.
                  ret = (TS)this.GetField(14, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns YINGWEN_MING (Yingwen Ming) - creates it if necessary
        ///</summary>
        public ST YingWenMing{ 
            get{
               ST ret = null;
               try {
                  ret = (ST)this.GetField(15, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns the first repetition of
        /// KAPIAN_LX (Kapian Leixing) - creates it if necessary
        ///</summary>
        public CE KaPianLX{ 
            // Same as GetKaPianLX(0): it reads or creates only the first repetition of the
            // repeating card-type field, and later repetitions need the indexed overload.
            get{
               CE ret = null;
               try {
                  ret = (CE)this.GetField(16, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns
        /// KAPIAN_LX (Kapian Leixing) - creates it if necessary
        /// This is a repeating field, so rep is the zero-based repetition index.
        ///</summary>
        public CE GetKaPianLX(int rep) { 
				CE ret = null;
				try {
					// Reading a repetition index past the last one in use creates the new
					// repetition.
					ret = (CE)this.GetField(16, rep);
				} catch (Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
	
			/// <summary>
			/// Returns all repetitions of KAPIAN_LX (Kapian Leixing) - creates it if necessary
			/// </summary>
			public CE[] GetKaPianLX() { 
				CE[] ret = null;
				try {
					// An empty field gives an empty array, and no repetition is created.
					IType[] t = this.GetField(16);
					ret = new CE[t.Length];
					for (int i = 0; i < t.Length; i++) {
						ret[i] = (CE) t[i];
					}
				} catch (HL7Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				} catch(Exception e) {
					HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
					throw new System.Exception("An unexpected error ocurred",e);
				}
				return ret;
			}
	
			/// <summary>
			/// Returns the number of existing repetitions of KAPIAN_LX
			/// </summary>
			public int KaPianLXRepetitionsUsed { 
				get {
					try {
						// The count reflects repetitions created by earlier indexed reads as well
						// as those that were parsed.
						int reps = this.GetTotalFieldRepetitionsUsed(16);
						return reps;
					} catch (HL7Exception e) {
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new System.Exception("An unexpected error ocurred",e);
					}catch(Exception e){
						HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
						throw new System.Exception("An unexpected error ocurred",e);
					}
				}
			}

                ///<summary>
        /// Returns MENZHEN_ZXBZ (Menzhen Zhixing Biaozhi) - creates it if necessary
        ///</summary>
        public NM MenZhenZXBZ{ 
            get{
               NM ret = null;
               try {
                  ret = (NM)this.GetField(17, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }

        ///<summary>
        /// Returns DAYIN_MC (Dayin Mingcheng) - creates it if necessary
        ///</summary>
        public ST DaYinMC{ 
            get{
               ST ret = null;
               try {
                  // Field 18 is the last field defined. Any new field must be added after it in
                  // the constructor and read with the next number, 19.
                  ret = (ST)this.GetField(18, 0);
               } catch(Exception e) {
                  HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
                  throw new System.Exception("An unexpected error ocurred",e);
               }
               return ret;
            }
        }




    }
}
