/*
 * Lookup for a registry user's status; Value casts Id to and from RegistryUserStatusValue, and
 * LookupName is stored in a column named RegistryUserStatus.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryUsers
{
    public class RegistryUserStatus : Lookup
    {
        [NotMapped]
        public RegistryUserStatusValue Value
        {
            get { return (RegistryUserStatusValue) Id; }
            set { Id = (int) value; }
        }

        [Column("RegistryUserStatus")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
