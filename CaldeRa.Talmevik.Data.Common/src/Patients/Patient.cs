/*
 * Models a patient with identifiers, demographics and the clinical records that hang off them as
 * lists, plus IStampable audit stamps. The constructor creates an empty PersonName, and
 * FileLocation is required, so a new Patient needs a file location before it validates.
 */
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.RemsAncLabReports;
using CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;
using CaldeRa.Talmevik.Data.Common.TestResults;
using CaldeRa.Talmevik.Data.Common.DrabeTros;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public class Patient : IStampable
    {
        /*
        Primary Key / Unique Identifier
        Established by the system
        */
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// RemsId, TalmevikId and Ssn are each limited to 10 characters.
        /// </summary>
        [MaxLength(10)]
        public string RemsId { get; set; }

        [MaxLength(10)]
        public string TalmevikId { get; set; }

        [MaxLength(10)]
        public string Ssn { get; set; }

        [Required]
        public PersonName PatientName { get; set; }

        public Gender Gender { get; set; }

        /// <summary>
        /// Race and Ethnicity are free strings here, not references to the Race and Ethnicity
        /// lookup types.
        /// </summary>
        public string Race { get; set; }

        public string Ethnicity { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// Non-nullable, so a patient with no recorded death holds DateTime.MinValue here, which
        /// datetime2 can store.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime DateOfDeath { get; set; }

        public string ZipCode { get; set; }

        /// <summary>
        /// ICN and DFN are nullable ints, so records without them store null.
        /// </summary>
        public int? ICN { get; set; }

        public int? DFN { get; set; }

        public TreatmentStatus TreatmentStatus { get; set; }

        public List<ClozapineTreatment> ClozapineTreatments { get; set; }

        public List<TestResult> TestResults { get; set; }

        public List<PatientDiagnosis> Diagnoses { get; set; }

        public List<Prescription> Prescriptions { get; set; }

        public List<RemsPatientEnrollment> RemsEnrollments { get; set; }

        public List<RemsAncLabReport> RemsLabReports { get; set; }

        /// <summary>
        /// The list is named Applications but holds DrabeTro items.
        /// </summary>
        public List<DrabeTro> Applications { get; set; }

        public List<SpecialCondition> SpecialConditions { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }

        public Patient()
        {
            // Gives every new Patient a non-null PersonName, so code can set name parts without a
            // null check.
            PatientName = new PersonName();
        }

        [Required]
        public FileLocation FileLocation { get; set; }
    }
}
