using System;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Base.Util;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Group;
using NHapi.Model.V24.Segment;
using NHapi.Model.V24.Message;
namespace NHapi.Model.V24.Segment
{
///<summary>
///Represents the Z5C message segment (Z5C: 医保信息). This segment has the following fields:<ol><li>Z5C-1: 医保ID (ST)</li><li>Z5C-2: 医保名称 (ST)</li></ol>
///</summary>
[Serializable]
public class Z5C : AbstractSegment
{
///<summary>
/// Creates a new Z5C segment
///</summary>
public Z5C() : this(null, null) {
}
///<summary>
/// Creates a new Z5C segment
///</summary>
public Z5C(IGroup parent, IModelClassFactory factory) : base(parent, factory)
{
    IMessage message = Message;
    try {
               // Field numbers follow the order of these add calls. This is Z5C-1: required, one
               // repetition, up to 10 characters. Reordering changes what GetField(1, 0) and
               // GetField(2, 0) return.
               this.add(typeof(ST), true, 1, 10, new Object[]{ message }, "医保ID");
               // Z5C-2: optional, one repetition, up to 100 characters.
               this.add(typeof(ST), false, 1, 100, new Object[]{ message }, "医保名称");
               } catch(HL7Exception e) {
               // The error is only logged, so the segment keeps just the fields added before the
               // failure.
               HapiLogFactory.GetHapiLog(GetType()).Error("Can't instantiate " + GetType().Name, e);
               }
}

/// <summary>
/// Z5C-1: 医保ID
/// Z5C-1: YIBAO_ID (医保ID) - creates it if necessary
///</summary>
public ST YiBaoId
{
get{
ST ret = null;
try {
// Repetition 0 is the only one allowed for field 1.
ret = (ST)GetField(1, 0);
} catch(HL7Exception e) {
HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
// Both catch branches wrap the error in a plain Exception, so callers never catch HL7Exception
// from this getter.
throw new Exception("An unexpected error ocurred",e);
} catch(Exception e) {
HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
throw new Exception("An unexpected error ocurred",e);
}
return ret;
}
}
/// <summary>
/// Z5C-2: 医保名称
/// Z5C-2: YIBAO_MC (医保名称) - creates it if necessary
///</summary>
public ST YiBaoMc
{
get{
ST ret = null;
try {
// Field 2 matches the second add call in the constructor.
ret = (ST)GetField(2, 0);
} catch(HL7Exception e) {
HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
throw new Exception("An unexpected error ocurred",e);
} catch(Exception e) {
HapiLogFactory.GetHapiLog(GetType()).Error("Unexpected problem obtaining field value.  This is a bug.", e);
throw new Exception("An unexpected error ocurred",e);
}
return ret;
}
}




}
}
