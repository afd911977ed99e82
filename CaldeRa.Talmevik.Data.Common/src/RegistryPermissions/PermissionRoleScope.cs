/*
 * Lookup for the scope of a role; Value casts Id to and from PermissionRoleScopeValue, and
 * LookupName is stored in a ScopeName column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public class PermissionRoleScope : Lookup
    {
        [NotMapped]
        public PermissionRoleScopeValue Value
        {
            get { return (PermissionRoleScopeValue) Id; }
            set { Id = (int) value; }
        }

        [Column("ScopeName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
