/*
 * Entity linking a patient to a diagnosis code with the diagnosis date and an Active flag. It also
 * holds the optional diagnosing prescriber and facility, free text in OtherDescription, and
 * creation and modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.PatientDiagnoses
{
    public class PatientDiagnosis : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Patient is virtual so Entity Framework can load it lazily through a proxy; Patient, Code
        /// and DiagnosisDate are the required fields.
        /// </summary>
        [Required]
        public virtual Patient Patient { get; set; }
        
        public Prescriber DiagnosedBy { get; set; }

        public Facility Facility { get; set; }

        [Required]
        public DiagnosisCode Code { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime DiagnosisDate { get; set; }

        public Boolean Active { get; set; }
        
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }
        
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }
        
        /// <summary>
        /// Display sets the label that UI helpers show for this field; the stored column name is
        /// unchanged.
        /// </summary>
        [Display(Name = "Other Description")]
        public string OtherDescription { get; set; }
    }
}
