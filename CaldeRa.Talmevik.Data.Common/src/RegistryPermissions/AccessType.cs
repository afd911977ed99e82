/*
 * Lookup for an access type; Value casts Id to and from AccessTypeValue, and LookupName is stored
 * in an AccessTypeName column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public class AccessType : Lookup
    {
        [NotMapped]
        public AccessTypeValue Value
        {
            get { return (AccessTypeValue) Id; }
            set { Id = (int) value; }
        }

        [Column("AccessTypeName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
