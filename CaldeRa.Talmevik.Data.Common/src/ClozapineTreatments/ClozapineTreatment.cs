/*
 * Holds one treatment period as an entity row that links a required patient and prescriber with
 * dose, monitoring, continuation, stop and diagnosis data, plus creation and modification stamps.
 * DrabeTro.ToClozapineTreatment builds one from an application. It shares that application's
 * patient, prescriber, diagnosis, facility and monitoring-frequency objects and copies its dose
 * and TalmevikId. Its CompleteDate becomes both StartDate and MonitoringFrequencyDate. The status
 * is set to Active, while the stop, continuation, rationale and Application fields stay at their
 * defaults after that conversion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Brands;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.StopCodes;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    /// <summary>
    /// One row per treatment period for a patient and a prescriber. It can be created from an
    /// approved DrabeTro.
    /// </summary>
    public class ClozapineTreatment : IStampable
    {
        /**
         * This entity is an association between a patient, a treating provider,
         * and a clozaril approval.
         */
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// Validation rejects a null Patient, but ToClozapineTreatment leaves this null when the
        /// source application has none, so a caller has to assign one before validating.
        /// </summary>
        [Required]
        public Patient Patient { get; set; }
        [Required]
        public Prescriber Prescriber { get; set; }
        
        /// <summary>
        /// Lookup whose Id is the TreatmentStatusValue; the conversion sets it to a fresh instance
        /// holding Active rather than to an instance fetched elsewhere.
        /// </summary>
        public TreatmentStatus TreatmentStatus { get; set; }
        
        public int DailyDose { get; set; }
        public MonitoringFrequency MonitoringFrequency { get; set; }

        /// <summary>
        /// The datetime2 column type accepts DateTime.MinValue, which is what every non-nullable
        /// date here holds until it is assigned.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime MonitoringFrequencyDate { get; set; }
        
        public TreatmentRationale TreatmentRationale { get; set; }
        public TreatmentContinuation TreatmentContinuation { get; set; }
        
        [Column(TypeName = "datetime2")]
        public DateTime ContinueTreatmentUntilDate { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime StartDate { get; set; }
        
        /// <summary>
        /// A treatment that has not stopped leaves StopCode null and StopDate at DateTime.MinValue;
        /// StopDescription is capped at 60 characters.
        /// </summary>
        public StopCode StopCode { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime StopDate { get; set; }
        [MaxLength(60)]
        public string StopDescription { get; set; }
        
        public DiagnosisCode PrimaryDiagnosis { get; set; }
        
        public Facility Facility { get; set; }

        /// <summary>
        /// Copied unchanged from the source DrabeTro during conversion.
        /// </summary>
        public string TalmevikId { get; set; }
        /// <summary>
        /// Navigation back to the originating application; ToClozapineTreatment does not set it, so
        /// the caller must link it.
        /// </summary>
        public virtual DrabeTro Application { get; set; }
        
        // Metadata Fields
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }
        /// <summary>
        /// Unlike Created and CreatedBy, these two are not Required, so LastModifiedBy may stay
        /// null on a row that has never been edited.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }
        [Required]
        public RegistryUser CreatedBy { get; set; }
        public RegistryUser LastModifiedBy { get; set; }
    }
}
