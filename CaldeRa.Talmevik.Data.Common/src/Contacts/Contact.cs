/*
 * Models a contact person and the records tied to them, with IStampable audit stamps. Facilities,
 * phone numbers and email addresses hang off the contact as lists, while pharmacies are reached
 * through ContactPharmacy join rows, so each link can carry its own flags.
 */
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Roles;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Contacts
{
    public class Contact : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public PersonName ContactName { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Not marked Required, so a contact can be saved without a type.
        /// </summary>
        public ContactType ContactType { get; set; }
        
        public bool PharmacySecurityKeyPsoClozLock { get; set; }
        public bool PharmacySecurityKeyYsclAuthorize { get; set; }

        /// <summary>
        /// At most 100 characters.
        /// </summary>
        [MaxLength(100)]
        public string ContactTypeOtherDescription { get; set; }

        public List<Facility> Facilities { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can lazy-load these join rows when proxies are enabled.
        /// </summary>
        public virtual List<ContactPharmacy> ContactPharmacies { get; set; }

        public List<PhoneNumber> PhoneNumbers { get; set; }

        public List<EmailAddress> EmailAddresses { get; set; }

        /// <summary>
        /// At most 1000 characters.
        /// </summary>
        [MaxLength(1000)]
        public string Comments { get; set; }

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
