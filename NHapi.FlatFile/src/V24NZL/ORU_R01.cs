// The 2.4.NZL ORU_R01 structure that FlatFileParser fills from an "ORU" flat file. The model class
// factory finds it by version "2.4.NZL" (namespace NHapi.Model.V24NZL); its segments are v2.4 ones.
using System;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Segment;

namespace NHapi.Model.V24NZL.Message
{
    /// <summary>
    /// ORU_R01: MSH, PATIENT_RESULT { PATIENT { PID, PV1 }, ORDER_OBSERVATION { OBR, OBSERVATION* { OBX, NTE* } } }.
    /// </summary>
    [Serializable]
    public class ORU_R01 : AbstractMessage
    {
        public ORU_R01(IModelClassFactory factory) : base(factory)
        {
            this.add(typeof(MSH), true, false);
            this.add(typeof(NHapi.Model.V24NZL.Group.ORU_R01_PATIENT_RESULT), true, false);
        }
    }
}

namespace NHapi.Model.V24NZL.Group
{
    [Serializable]
    public class ORU_R01_PATIENT_RESULT : AbstractGroup
    {
        public ORU_R01_PATIENT_RESULT(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            this.add(typeof(ORU_R01_PATIENT), false, false);
            this.add(typeof(ORU_R01_ORDER_OBSERVATION), true, false);
        }
    }

    [Serializable]
    public class ORU_R01_PATIENT : AbstractGroup
    {
        public ORU_R01_PATIENT(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            this.add(typeof(PID), true, false);
            this.add(typeof(PV1), false, false);
        }
    }

    [Serializable]
    public class ORU_R01_ORDER_OBSERVATION : AbstractGroup
    {
        public ORU_R01_ORDER_OBSERVATION(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            this.add(typeof(OBR), true, false);
            this.add(typeof(ORU_R01_OBSERVATION), false, true);
        }
    }

    [Serializable]
    public class ORU_R01_OBSERVATION : AbstractGroup
    {
        public ORU_R01_OBSERVATION(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            this.add(typeof(OBX), false, false);
            this.add(typeof(NTE), false, true);
        }
    }
}
