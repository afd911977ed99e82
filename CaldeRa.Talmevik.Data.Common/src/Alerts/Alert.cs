/*
 * Holds an alert with a free-text description and IStampable audit stamps, keyed by an identity
 * value the database assigns on insert.
 */
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Alerts
{
    public class Alert : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Has no Required or MaxLength attribute, so it may be null and its length is not limited
        /// here.
        /// </summary>
        public string Description { get; set; }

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
