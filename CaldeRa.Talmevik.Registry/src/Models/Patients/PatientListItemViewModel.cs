/*
 * Row model for the patient list, built from a Patient with the SSN masked to its last four digits
 * and the date of birth turned into text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientListItemViewModel
    {

        public int Id { get; set; }


        [Display(Name = "REMS ID")]
        public string RemsId { get; set; }


        [Display(Name = "TALMEVIK ID")]
        public string TalmevikId { get; set; }


        [Display(Name = "Patient Name")]
        public string PatientName { get; set; }


        [Display(Name = "SSN")]
        public string Ssn { get; set; }
        public string Last4 { get; set; }


        [Display(Name = "Treatment Status")]
        public TreatmentStatusValue TreatmentStatus { get; set; }


        [Display(Name = "Date of Birth")]
        public string DateOfBirth { get; set; }


        public PatientListItemViewModel() { }

        /// <summary>
        /// pat and its PatientName must not be null, since both are read without a check.
        /// </summary>
        public PatientListItemViewModel(Patient pat)
        {
            Id = pat.Id;
            RemsId = pat.RemsId;
            TalmevikId = pat.TalmevikId;
            PatientName = pat.PatientName.ToString();
            // Only a nine-character SSN is masked; any other value leaves Ssn and Last4 null. For
            // "123456789", Last4 is "6789" and Ssn shows "XXX-XX-6789", and the full value is not
            // stored on this model.
            if (!string.IsNullOrWhiteSpace(pat.Ssn) && pat.Ssn.Length == 9)
            {
                Last4 = pat.Ssn.Substring(5, 4);
                Ssn = $"XXX-XX-{Last4}";
            }
            // TreatmentStatus keeps its default when the patient has no status.
            if(pat.TreatmentStatus != null)
            {
                TreatmentStatus = pat.TreatmentStatus.Value;
            }

            // DateTime.MinValue is treated as no date and leaves DateOfBirth null. Other dates use
            // MM/dd/yyyy, for example "03/07/1980".
            if(pat.DateOfBirth != DateTime.MinValue)
            {
                DateOfBirth = pat.DateOfBirth.ToString("MM/dd/yyyy");
            }
        }
    }
}
