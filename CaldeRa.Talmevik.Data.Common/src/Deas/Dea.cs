/*
 * Entity for one number with its expiry date, verification status and short comment. It links
 * through three optional navigation properties to a prescriber, facility or pharmacy, and carries
 * creation and modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Deas
{
    public class Dea : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [MaxLength(20)]
        public string Number { get; set; }

        /// <summary>
        /// Expiration and VerifiedOn are non-nullable, so a value that was never assigned is
        /// DateTime.MinValue; the datetime2 column type can store that value, while the older SQL
        /// Server datetime type cannot.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime Expiration { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime VerifiedOn { get; set; }

        public DeaVerificationStatus Verification { get; set; }

        [MaxLength(60)]
        public string Comment { get; set; }

        /// <summary>
        /// Nothing in this class requires exactly one of Prescriber, Facility or Pharmacy to be
        /// set.
        /// </summary>
        public virtual Prescriber Prescriber { get; set; }

        public virtual Facility Facility { get; set; }

        public virtual Pharmacy Pharmacy { get; set; }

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
