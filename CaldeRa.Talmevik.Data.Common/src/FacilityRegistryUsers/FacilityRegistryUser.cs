/*
 * Assigns a registry user to a facility with a list of roles, plus audit stamps. The key is
 * composite, so each user and facility pair can appear only once.
 */
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Roles;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers
{
    public class FacilityRegistryUser : IStampable
    {
        /// <summary>
        /// Order 0 puts RegistryUserId first in the composite key. Entity Framework needs Column
        /// Order whenever a key has more than one part.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int RegistryUserId { get; set; }

        [Key]
        [Column(Order = 1)]
        public int FacilityId { get; set; }

        [Required]
        public RegistryUser RegistryUser { get; set; }

        [Required]
        public Facility Facility { get; set; }

        public List<Role> Roles { get; set; }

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
