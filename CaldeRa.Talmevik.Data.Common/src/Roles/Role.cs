using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Roles
{
    /**
     * Security roles are associated with the default facility for a registry
     * user role, but the user can belong to multiple facilities and can have
     * different roles in various facilities
     */
    public class Role : IStampable
    {
        /// <summary>
        /// A role made of RegistryPermission lookups. Facility is optional.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        
        [Required]
        [MaxLength(100)]
        public string RoleName { get; set; }
        [Required]
        public string Description { get; set; }
        /// <summary>
        /// Each permission is a lookup row whose Id must match its enum value.
        /// </summary>
        public List<RegistryPermission> Permissions { get; set; }
        public Facility Facility { get; set; }
        /// <summary>
        /// The display label is what forms show for this flag.
        /// </summary>
        [Display(Name = "Assign this role to facilities?")]
        public bool IsFacilityRole { get; set; }
        
        
        
        // Metadata Fields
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
