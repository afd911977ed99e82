/*
 * Flattens a prescription into one row of the patient's prescription list, with every value
 * already formatted as text.
 */
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionListItemViewModel
    {
        public PrescriptionListItemViewModel()
        {

        }
        public PrescriptionListItemViewModel(Prescription rx)
        {
            // A dose of 300 becomes "300 mg".
            DailyDose = $"{rx.DailyDose} mg";
            Id = rx.Id;
            Medication = rx.Medication?.NdcPackageCode;
            // A missing prescriber or medication gives null, while a missing facility gives an
            // empty string because both interpolated parts are null.
            Prescriber = rx.Prescriber?.PrescriberName.ToString();
            FacilityName = $"{rx.Facility?.StationNumber}{rx.Facility?.Suffix}";
            PrescriptionDate = rx.PrescriptionDate.ToShortDateString();
        }

        public int Id { get; set; }
        [Display(Name = "Facility")]
        public string FacilityName { get; set; }
        public string Prescriber { get; set; }
        [Display(Name = "Date")]
        public string PrescriptionDate { get; set; }
        public string Medication { get; set; }
        [Display(Name = "Daily Dose")]
        public string DailyDose { get; set; }
    }
}
