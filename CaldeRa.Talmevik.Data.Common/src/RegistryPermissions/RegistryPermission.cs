/*
 * Lookup for a single registry permission, listed by Role.Permissions. Value casts Id to and from
 * RegistryPermissionValue. Both LookupName and Description are overridden only to map them onto
 * RegistryPermissionName and RegistryPermissionDescription columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public class RegistryPermission : Lookup
    {
        [NotMapped]
        public RegistryPermissionValue Value
        {
            get { return (RegistryPermissionValue) Id; }
            set { Id = (int) value; }
        }

        [Column("RegistryPermissionName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        /// <summary>
        /// Passes straight through to the base Description; the override exists for the column name
        /// alone.
        /// </summary>
        [Column("RegistryPermissionDescription")]
        public override string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }
    }
}
