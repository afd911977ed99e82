/*
 * Flattens a patient diagnosis into one display row for the patient's diagnosis list.
 * Null-conditional reads mean a missing code, code set, prescriber or facility gives null or empty
 * text rather than an exception.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisListItemViewModel
    {
        public int Id { get; set; }
        [Display(Name = "Category")]
        public string CodeSet { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        [Display(Name = "Date")]
        public string DxDate { get; set; }
        [Display(Name = "Prescriber")]
        public string PrescriberName { get; set; }
        [Display(Name = "Facility")]
        public string FacilityName { get; set; }
        public bool Active { get; set; }

        public PatientDiagnosisListItemViewModel()
        {

        }

        public PatientDiagnosisListItemViewModel(PatientDiagnosis dx)
        {
            Active = dx.Active;
            Code = dx.Code?.Code;
            Description = dx.Code?.Description;
            CodeSet = dx.Code?.CodeSet?.LookupName;
            // DiagnosisDate is formatted without a DateTime.MinValue check, so an unset date is
            // shown as well.
            DxDate = dx.DiagnosisDate.ToShortDateString();
            Id = dx.Id;
            PrescriberName = dx.DiagnosedBy?.PrescriberName?.ToString();
            // Station number and suffix are joined with no separator; with no facility, both parts
            // are null and the result is an empty string.
            FacilityName = $"{dx.Facility?.StationNumber}{dx.Facility?.Suffix}";
        }
    }
}
