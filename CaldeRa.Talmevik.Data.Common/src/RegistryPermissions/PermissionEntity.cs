/*
 * Lookup naming an entity that permissions apply to; Value casts Id to and from
 * PermissionEntityValue, and LookupName is stored in an EntityName column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public class PermissionEntity : Lookup
    {
        [NotMapped]
        public PermissionEntityValue Value
        {
            get { return (PermissionEntityValue) Id; }
            set { Id = (int) value; }
        }


        [Column("EntityName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
