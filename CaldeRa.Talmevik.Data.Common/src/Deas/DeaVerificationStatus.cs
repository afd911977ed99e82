/*
 * Lookup row for a verification status. The inherited name maps to the Verification column, and
 * the unmapped Value property reads and writes Id as a DeaVerificationStatusValue enum member.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace CaldeRa.Talmevik.Data.Common.Deas
{
    public class DeaVerificationStatus : Lookup
    {
        [Column("Verification")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; } 
        }

        [NotMapped]
        public DeaVerificationStatusValue Value
        {
            get { return (DeaVerificationStatusValue)this.Id; }
            set { this.Id = (int)value; }
        }   
    }
}
