/*
 * Entity for a facility that may sit under a parent facility, with identifiers, region codes, an
 * address, phone numbers and numbers held in Deas. IsParent decides which name rule Validate
 * applies: a top-level facility must have a ShortName, a child must have a Suffix, and every
 * facility must have a FacilityType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Facilities
{
    public class Facility : IStampable, IValidatableObject
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string StationName { get; set; }

        public string ShortName { get; set; }

        [Required]
        public int StationNumber { get; set; }

        public FacilityType FacilityType { get; set; }

        public Facility Parent { get; set; }

        [MaxLength(5)]
        public string Suffix { get; set; }

        [Required]
        [MaxLength(5)]
        public string Visn { get; set; }

        [MaxLength(5)]
        public string Region { get; set; }

        public Address Address { get; set; }

        public List<PhoneNumber> PhoneNumbers { get; set; }
        
        public List<Dea> Deas { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }

        /// <summary>
        /// Collects every failed rule instead of stopping at the first, and tags each result with
        /// the property name so the error can be shown next to that field. Example: a facility
        /// whose Parent has Id 7, with a blank Suffix and no FacilityType, returns two results.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            List<ValidationResult> results = new List<ValidationResult>();

            // IsNullOrWhiteSpace treats null, empty and all-space values the same way.
            if (this.IsParent && String.IsNullOrWhiteSpace(ShortName))
            {
                results.Add(new ValidationResult("Please enter a Short Name for this parent facility", new string[] {"ShortName"}));
            }

            if (!this.IsParent && String.IsNullOrWhiteSpace(Suffix))
            {
                results.Add(new ValidationResult("Please enter a Suffix for this child facility", new string[] {"Suffix"}));
            }

            if (this.FacilityType == null)
            {
                results.Add(new ValidationResult("Please select a Facility Type for this parent facility", new string[] {"FacilityType"}));
            }

            return results;
        }

        public bool IsParent
        {
            get
            {
                bool isParent = false;

                // A Parent object with Id 0 is treated like no parent, so a parent that is not yet
                // saved, or only stubbed with a default Id, leaves this facility counted as a
                // parent.
                if (this.Parent == null || this.Parent.Id == 0)
                {
                    isParent = true;
                }

                return isParent;
            }
        }
    }
}
