/*
 * Entity for a phone number with a required type, an optional extension of up to 20 characters,
 * and optional owner links to a prescriber, contact or pharmacy. It also carries creation and
 * modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Data.Common.PhoneNumbers
{
    public class PhoneNumber : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public PhoneNumberType PhoneNumberType { get; set; }

        [Required]
        public string Number { get; set; }

        [MaxLength(20)]
        public string Extension { get; set; }

        /// <summary>
        /// Nothing in this class requires exactly one owner to be set.
        /// </summary>
        public virtual Prescriber Prescriber { get; set; }

        public virtual Contact Contact { get; set; }

        public virtual Pharmacy Pharmacy { get; set; }
        
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }
        
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        /// <summary>
        /// CreatedBy carries no [Required] here, so model validation accepts a number with no
        /// creating user.
        /// </summary>
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }
    }
}
