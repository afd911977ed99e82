/*
 * Lookup row for a diagnosis code set. Overriding LookupName only moves its column to CodeSetName,
 * and the unmapped Value property casts Id to CodeSetValue and back.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace CaldeRa.Talmevik.Data.Common.DiagnosisCodes
{
    public class CodeSet : Lookup
    {
        [Column("CodeSetName")]
        public override string LookupName 
        {
            get { return base.LookupName; }
            set { base.LookupName = value; } 
        }

        [NotMapped]
        public CodeSetValue Value
        {
            get { return (CodeSetValue)this.Id; }
            set { this.Id = (int)value; }
        }
    }
}
