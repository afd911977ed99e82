using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.RemsPrescriberEnrollments;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    public class Prescriber : IStampable
    {
        /**
         * Representation of a person that can prescribe treatment with clozaril
         *
         * Requirements out of this class are:
         *  - default facility (selected from combo box; if person has more than
         *  one facility, then all facilities are listed in upper right button
         *  area)
         *  - prescriber name (just supports first, middle, last name)
         *  - DEA number - for people that prescribe medicine - workers in one
         *  facility might prescribe into another location which requires
         *  multiple facility association (allows one person to belong to
         *  multiple facilities)
         *  - NPI number (for state registration tied to license to practice
         *  medicine)
         *  - Prescriber office phone number, cell phone number, home phone number
         *  - Prescriber office email and personal email
         *  - Prescriber Rems Number
         *  - prescriber comments
         *
         *
         */

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// Facilities go through PrescriberFacility so that each link can carry its own Active
        /// flag.
        /// </summary>
        public List<PrescriberFacility> Facilities { get; set; }
        public PersonName PrescriberName { get; set; }
        public List<Dea> Deas { get; set; }
        /// <summary>
        /// Validation rejects an NPI longer than 10 characters.
        /// </summary>
        [MaxLength(10)]
        public string Npi { get; set; }
        public List<PhoneNumber> PhoneNumbers { get; set; }
        public List<EmailAddress> EmailAddresses { get; set; }
        /// <summary>
        /// A single credential lookup, despite the plural name.
        /// </summary>
        public Credential Credentials { get; set; }
        
        public string RemsId { get; set; }
        
        /// <summary>
        /// Non-nullable, so DateRegistered stays DateTime.MinValue until it is set.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime DateRegistered { get; set; }
        
        public string Comments { get; set; }
        
        public List<RemsPrescriberEnrollment> RemsEnrollments { get; set; }
        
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
