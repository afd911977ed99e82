/*
 * Holds a role as an entity. Its permissions are EntityPermission rows, each pairing an entity
 * with an access type, and it has a required PermissionRoleScope and an optional facility. Role,
 * by contrast, lists RegistryPermission lookups and has no scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Roles
{
    public class NewRole : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        public string RoleName { get; set; }

        [Required]
        public string Description { get; set; }

        /// <summary>
        /// Each entry grants one access type on one entity; an empty or null list grants nothing
        /// through this role.
        /// </summary>
        public List<EntityPermission> Permissions { get; set; }

        [Required]
        public PermissionRoleScope Scope { get; set; }
        
        public Facility Facility { get; set; }

        public bool Locked { get; set; }

        /// <summary>
        /// Nullable, unlike Role.IsFacilityRole, so null records that no choice was made.
        /// </summary>
        public bool? IsFacilityRole { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }


    }
}
