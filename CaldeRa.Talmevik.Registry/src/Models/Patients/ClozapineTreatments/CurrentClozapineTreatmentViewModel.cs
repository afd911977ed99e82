/*
 * Flattens a stored clozapine treatment into display-ready strings for a read-only view. The
 * parameterless constructor leaves every field null for binding. The second constructor copies the
 * id, TALMEVIK ID and stop description directly, and reads names off the facility, prescriber,
 * lookups and diagnosis only when each related object is present.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class CurrentClozapineTreatmentViewModel
    {
        public int Id { get; set; }
        [Display(Name="Treatment Status")]
        public string TreatmentStatus {get; set;}
        
        [Display(Name = "Registration Date")]
        public string StartDate { get; set; }
        [Display(Name = "TALMEVIK ID")]
        public string TalmevikId { get; set; }
        [Display(Name = "VA Facility")]
        public string Facility { get; set; }
        public string Prescriber { get; set; }
        [Display(Name = "Primary Diagnosis")]
        public string PrimaryDiagnosis { get; set; }
        [Display(Name = "Daily Dose")]
        public string DailyDose { get; set; }
        [Display(Name = "Monitoring Frequency")]
        public string MonitoringFrequency { get; set; }
        [Display(Name = "Stopped Date")]
        public string StopDate { get; set; }
        [Display(Name = "Stopped Reason")]
        public string StopReason { get; set; }
        [Display(Name = "Stopped Description")]
        public string StopDescription { get; set; }

        public CurrentClozapineTreatmentViewModel ()
        {

        }

        /// <summary>
        /// A related object that is null leaves its matching string null, so the view shows a blank
        /// instead of failing on a missing lookup.
        /// </summary>
        public CurrentClozapineTreatmentViewModel(ClozapineTreatment reg)
        {
            Id = reg.Id;
            if(reg.Facility != null)
            {
                Facility = reg.Facility.ShortName;
            }

            if(reg.Prescriber != null)
            {
                Prescriber = reg.Prescriber.PrescriberName.ToString();
            }

            TalmevikId = reg.TalmevikId;

            if(reg.MonitoringFrequency != null)
            {
                MonitoringFrequency = reg.MonitoringFrequency.LookupName;
            }

            if(reg.TreatmentStatus != null)
            {
                TreatmentStatus = reg.TreatmentStatus.LookupName;
            }

            // DateTime.MinValue marks an unset date and leaves the string null, so it never
            // renders as the earliest calendar day. A set date uses the current culture's short
            // date pattern.
            if(reg.StartDate != DateTime.MinValue)
            {
                StartDate = reg.StartDate.ToShortDateString();
            }

            // DailyDose is converted with no presence check, so its text form is always assigned.
            DailyDose = reg.DailyDose.ToString();
            if(reg.PrimaryDiagnosis != null)
            {
                PrimaryDiagnosis = reg.PrimaryDiagnosis.CodeAndDescription;
            }

            if(reg.StopDate != DateTime.MinValue)
            {
                StopDate = reg.StopDate.ToShortDateString();
            }

            if(reg.StopCode != null)
            {
                StopReason = reg.StopCode.Description;
            }

            StopDescription = reg.StopDescription;
        }
    }
}
