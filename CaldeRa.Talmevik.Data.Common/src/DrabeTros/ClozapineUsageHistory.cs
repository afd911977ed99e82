/*
 * Lookup row for a usage history category whose name maps to the UsageName column. The unmapped
 * Value property reads and writes Id as a ClozapineUsageHistoryValue enum member.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    public class ClozapineUsageHistory : Lookup
    {
        [Column("UsageName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        [NotMapped]
        public ClozapineUsageHistoryValue Value
        {
            get { return (ClozapineUsageHistoryValue)this.Id; }
            set { this.Id = (int)value; }
        } 
    }
}
