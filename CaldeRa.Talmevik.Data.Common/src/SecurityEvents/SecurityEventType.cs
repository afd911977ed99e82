/*
 * Lookup for the kind of security event; Value casts Id to and from SecurityEventTypeValue, and
 * LookupName is stored in an EventType column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.SecurityEvents
{
    public class SecurityEventType : Lookup
    {
        [NotMapped]
        public SecurityEventTypeValue Value
        {
            get { return (SecurityEventTypeValue) Id; }
            set { Id = (int) value; }
        }


        [Column("EventType")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
