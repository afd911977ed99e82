/*
 * Holds one DrabeTro application as an entity. It carries its own copies of patient demographics
 * alongside links to patient, diagnosis, brand, facility and prescriber. It also records the
 * chosen dose and monitoring frequency, an earlier treatment history, one blood test result,
 * special-condition flags, director review and creation stamps, and its comment list.
 * ToClozapineTreatment turns the application into a new ClozapineTreatment. That conversion shares
 * the referenced objects instead of cloning them and uses CompleteDate for both dates, so
 * CompleteDate should be set before converting.
 */
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Brands;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    /**
     * DrabeTro fields are shared with various other entities.
     *
     * Shared fields can be found by looking for the 1-many or *-1 relationships.
     *
     * Patient -> Patient Name, SSN, Sex, Race, Ethnicity, Date of Birth, Zip
     * Facility -> Facility information
     * Prescriber -> Prescriber information
     * DiagnosisCode -> Primary psychiatric diagnosis
     *
     */
    public class DrabeTro : IStampable
    {
        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        /// <summary>
        /// Becomes both StartDate and MonitoringFrequencyDate of the ClozapineTreatment built from
        /// this application; if never assigned, both come out as DateTime.MinValue.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime CompleteDate { get; set; }
        
        // Patient Fields
        public virtual Patient Patient { get; set; }
        /// <summary>
        /// Patient name and the demographic fields below are stored as columns of the application
        /// itself, so they hold values even while the Patient navigation is null.
        /// </summary>
        [Required]
        public PersonName PatientName { get; set; }
        [MaxLength(10)]
        public string PatientSsn { get; set; }
        public Gender PatientSex { get; set; }
        public string PatientRace { get; set; }
        public string PatientEthnicity { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime PatientDateOfBirth { get; set; }
        public string PatientZipCode { get; set; }
        public ClozapineUsageHistory ClozapineHistory { get; set; }
       

        // Diagnosis Code Fields
        public virtual DiagnosisCode PrimaryDiagnosis { get; set; }

        public virtual Brand Brand { get; set; }

        // Clozapine Treatment Fields ------------------------------------------

        public int DailyDose { get; set; }
        /// <summary>
        /// Handed over by reference in ToClozapineTreatment, so the application and the treatment
        /// point at the same MonitoringFrequency object.
        /// </summary>
        public MonitoringFrequency MonitoringFrequency { get; set; }
        // Standard Facility Fields
        public virtual Facility Facility { get; set; }
        // Standard Prescriber Fields
        public virtual Prescriber Prescriber { get; set; }


        // Clozapine Treatment History Fields ----------------------------------
        public virtual Dea SelectedDea { get; set; }
        /// <summary>
        /// Facility of the earlier treatment, kept apart from the current Facility property so the
        /// two can differ.
        /// </summary>
        public virtual Facility HistoricalFacility { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime HistoricalStartDate { get; set; }
        /// <summary>
        /// A bare count whose unit is given by HistoricalDurationUnits; the number alone does not
        /// fix a length of time.
        /// </summary>
        public int HistoricalDuration { get; set; }
        public DurationUnit HistoricalDurationUnits { get; set; }
        public string HistoricalStopReason { get; set; }
        
        // Test Results Fields
        [Column(TypeName = "datetime2")]
        public DateTime TestResultDate { get; set; }
        /// <summary>
        /// Blood counts belonging to the test dated TestResultDate, held as whole numbers.
        /// </summary>
        public int TestResultWbc { get; set; }
        public int TestResultAnc { get; set; }
        
        // Special Conditions Fields
        public bool SpecialConditionHospice { get; set; }
        public bool SpecialConditionChemotherapy { get; set; }
        public bool SpecialConditionBenignEthnicNeutropenia { get; set; }
        /// <summary>
        /// Free text for any condition not covered by the three flags above.
        /// </summary>
        public string SpecialConditionOther { get; set; }

        /// <summary>
        /// Copied unchanged onto the ClozapineTreatment during conversion.
        /// </summary>
        public string TalmevikId { get; set; }
        
        // Metadata Fields
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }
        [Required]
        public RegistryUser CreatedBy { get; set; }
        public RegistryUser LastModifiedBy { get; set; }

        /// <summary>
        /// This is the inverse of DrabeTroComment.Application.
        /// </summary>
        public virtual List<DrabeTroComment> Comments { get; set; }

        /// <summary>
        /// Not nullable, so it stays at DateTime.MinValue until assigned; DirectorReviewedBy is the
        /// matching reviewer.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime DirectorReviewed { get; set; }
        public RegistryUser DirectorReviewedBy { get; set; }

        /// <summary>
        /// Builds a new, unsaved ClozapineTreatment. Its Id, stop, continuation and rationale
        /// fields, Application link and Created and CreatedBy stamps are left at defaults, so the
        /// caller must fill the Required stamps before validation can pass.
        /// </summary>
        public ClozapineTreatment ToClozapineTreatment()
        {
            var clozapineTreatment = new ClozapineTreatment();

            // The same Patient object is shared, not cloned, so changes made through either entity
            // reach one instance.
            if (Patient != null)
            {
                clozapineTreatment.Patient = Patient;
            }

            if (PrimaryDiagnosis != null)
            {
                clozapineTreatment.PrimaryDiagnosis = PrimaryDiagnosis;
            }
            
            // Dose copies as is, including 0, and the monitoring frequency is the same object the
            // application holds.
            clozapineTreatment.DailyDose = DailyDose;
            clozapineTreatment.MonitoringFrequency = MonitoringFrequency;
            clozapineTreatment.MonitoringFrequencyDate = CompleteDate;
            
            if (Facility != null)
            {
                clozapineTreatment.Facility = Facility;
            }

            if (Prescriber != null)
            {
                clozapineTreatment.Prescriber = Prescriber;
            }
            
            clozapineTreatment.TalmevikId = TalmevikId;

            // Same source as MonitoringFrequencyDate, so both dates are equal right after
            // conversion.
            clozapineTreatment.StartDate = CompleteDate;
            // A new lookup whose Value setter stores TreatmentStatusValue.Active as its Id;
            // LookupName is left null on this instance.
            clozapineTreatment.TreatmentStatus = new TreatmentStatus
            {
                Value = TreatmentStatusValue.Active
            };

            return clozapineTreatment;
        }
    }
}
