/*
 * Models a pharmacy under a required parent facility, with its address, identifiers, DEA records,
 * phone numbers, REMS enrollments, contact links and audit stamps. The constructor creates empty
 * RemsEnrollments and Deas lists, so those two start empty, while PhoneNumbers and
 * ContactPharmacies start null.
 */
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Pharmacies
{
    public class Pharmacy : IStampable
    {
        public Pharmacy()
        {
            RemsEnrollments = new List<RemsPharmacyEnrollment>();
            Deas = new List<Dea>();
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public Facility ParentFacility { get; set; }

        /// <summary>
        /// Required and at most 100 characters.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string DbaName { get; set; }

        public Address Address { get; set; }

        public List<Dea> Deas { get; set; }

        /// <summary>
        /// Npi is limited to 10 characters and Ncpdp to 20.
        /// </summary>
        [MaxLength(10)]
        public string Npi { get; set; }

        [MaxLength(20)]
        public string Ncpdp { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Non-nullable, so it stays DateTime.MinValue until set, which datetime2 can store.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime InactiveDate { get; set; }

        [MaxLength(255)]
        public string Comment { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }

        /// <summary>
        /// Virtual like ContactPharmacies, so Entity Framework can lazy-load both when proxies are
        /// enabled.
        /// </summary>
        public virtual List<RemsPharmacyEnrollment> RemsEnrollments { get; set; }

        public List<PhoneNumber> PhoneNumbers { get; set; }

        public virtual List<ContactPharmacy> ContactPharmacies { get; set; }
    }
}
