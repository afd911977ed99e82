/*
 * Lookup for a prescriber override code; Value casts Id to and from PrescriberOverrideCodeValue,
 * and LookupName is stored in a PrescriberOverrideName column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes
{
    public class PrescriberOverrideCode : Lookup
    {
        [NotMapped]
        public PrescriberOverrideCodeValue Value
        {
            get { return (PrescriberOverrideCodeValue) Id; }
            set { Id = (int) value; }
        }

        [Column("PrescriberOverrideName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
