// The 2.4.NZL ACK structure that FlatFileParser fills from an "ACK" flat file. The model class
// factory finds it by version "2.4.NZL" (namespace NHapi.Model.V24NZL); its segments are v2.4 ones.
using System;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapi.Model.V24.Segment;

namespace NHapi.Model.V24NZL.Message
{
    /// <summary>ACK: MSH, MSA, ERR.</summary>
    [Serializable]
    public class ACK : AbstractMessage
    {
        public ACK(IModelClassFactory factory) : base(factory)
        {
            this.add(typeof(MSH), true, false);
            this.add(typeof(MSA), true, false);
            this.add(typeof(ERR), false, false);
        }
    }
}
