/*
 * Flattens a ClozapineTreatment entity into display-ready values for the clozapine treatment pages
 * and builds the breadcrumb trail back to the patient. The entity constructor copies scalar values
 * directly and reads each related record only when it is present. It turns dates into short date
 * strings, leaving a string null when the date equals DateTime.MinValue. The details and edit view
 * models derive from it and reuse this constructor. They call InitializeBreadcrumbs before adding
 * their own last crumb, and the edit model parses the date strings and the stop code Id back into
 * a treatment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    /// <summary>
    /// Represents information about a clozapine treatment episode
    /// </summary>
    public class ClozapineTreatmentBaseViewModel : BaseViewModel, IPatientRelatedItemViewModel
    {
        public ClozapineTreatmentBaseViewModel()
        {
        }

        /// <summary>
        /// Each related record is checked for null first, so a treatment loaded without its
        /// patient, prescriber, status, frequency, stop code, diagnosis, facility or application
        /// still maps. The matching properties then keep their defaults: null strings, 0 Ids and
        /// default enum values.
        /// </summary>
        public ClozapineTreatmentBaseViewModel(ClozapineTreatment reg)
        {
            Id = reg.Id;
            if (reg.Patient != null)
            {
                Patient = new PatientListItemViewModel(reg.Patient);
            }
            if (reg.Prescriber != null)
            {
                // Only the display name is copied here, not a prescriber Id, so the edit model's
                // PrescriberId is not filled by this constructor.
                Prescriber = reg.Prescriber.PrescriberName.ToString();
            }
            if (reg.TreatmentStatus != null)
            {
                TreatmentStatus = reg.TreatmentStatus.Value;
            }
            DailyDose = reg.DailyDose;
            if (reg.MonitoringFrequency != null)
            {
                MonitoringFrequency = reg.MonitoringFrequency.Value;
                MonitoringFrequencyDescription = reg.MonitoringFrequency.Description;
            }
            // DateTime.MinValue marks an unset date: StartDate then stays null instead of showing
            // the earliest possible date. The same test guards StopDate and
            // MonitoringFrequencyDate.
            if (reg.StartDate != DateTime.MinValue)
            {
                StartDate = reg.StartDate.ToShortDateString();
            }
            if (reg.StopDate != DateTime.MinValue)
            {
                StopDate = reg.StopDate.ToShortDateString();
            }
            // With no stop code, StopCodeId stays 0, which the edit model's ToClozapineTreatment
            // maps back to a null stop code.
            if (reg.StopCode != null)
            {
                StopCodeId = reg.StopCode.Id;
                StopCodeDescription = reg.StopCode.Description;
            }
            StopDescription = reg.StopDescription;
            if (reg.PrimaryDiagnosis != null)
            {
                PrimaryDiagnosis = reg.PrimaryDiagnosis.CodeAndDescription;
            }
            if(reg.Facility != null)
            {
                Facility = reg.Facility.ShortName;
            }
            TalmevikId = reg.TalmevikId;
            if(reg.Application != null)
            {
                ApplicationId = reg.Application.Id;
            }
			if (reg.MonitoringFrequencyDate != DateTime.MinValue)
			{
				MonitoringFrequencyDate = reg.MonitoringFrequencyDate.ToShortDateString();
			}
		}
		public int Id { get; set; }
        public PatientListItemViewModel Patient { get; set; }
        public string Prescriber { get; set; }
        [Display(Name = "Treatment Status")]
        public TreatmentStatusValue TreatmentStatus { get; set; }
        [Display(Name = "Daily Dose")]
        public int DailyDose { get; set; }
        [Display(Name = "Monitoring Frequency")]
        public MonitoringFrequencyValue MonitoringFrequency { get; set; }
        [Display(Name = "Monitoring Frequency")]
        public string MonitoringFrequencyDescription { get; set; }
        [Display(Name = "Date Monitoring Changed")]
        public string MonitoringFrequencyDate { get; set; }
        [Display(Name = "Registration Date")]
        public string StartDate { get; set; }
        [Display(Name = "Stop Date")]
        public string StopDate { get; set; }
        [Display(Name = "Stop Code")]
        public int StopCodeId { get; set; }
        [Display(Name = "Stop Code")]
        public string StopCodeDescription { get; set; }
        [Display(Name = "Stop Description")]
        [MaxLength(60, ErrorMessage = "Stop Description cannot be more than 60 characters")]
        public string StopDescription { get; set; }
        [Display(Name = "Primary Diagnosis")]
        public string PrimaryDiagnosis { get; set; }
        public string Facility { get; set; }
        [Display(Name = "TALMEVIK ID")]
        public string TalmevikId { get; set; }
        public int ApplicationId { get; set; }

        /// <summary>
        /// Sets breadcrumbs for the clozapine treatment controller area; in the patient context
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            // Crumbs are appended to the shared Breadcrumbs list, so calling this twice on one
            // instance duplicates the trail. baseUrl is prefixed unchanged and needs a trailing
            // separator: "/app/" gives "/app/Home/Index".
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Patients",
                Url = $"{baseUrl}{"Patients"}/{"Index"}"
            });

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = $"{baseUrl}{"Patients"}/{"Details"}?id={patientId}"
            });

            // This crumb links to the patient's treatment list; derived models append their own
            // unlinked last crumb after it.
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Clozapine Treatment",
                Url = $"{baseUrl}{"ClozapineTreatments"}/{"Index"}?patientId={patientId}"
            });
        }
    }
}
