/*
 * Records one user's request for access to one facility, with a database-generated key and the
 * audit stamps that IStampable requires.
 */
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.AccessRequests
{
    public class AccessRequest : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public RegistryUser User { get; set; } // User requesting access

        [Required]
        public Facility Facility { get; set; } // Facility the user has requested access to

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        /// <summary>
        /// Not marked Required, but DateTime cannot be null, so an unset value is
        /// DateTime.MinValue, which the datetime2 column type can store.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }
    }
}
