using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    /// <summary>
    /// Tab for the patient's demographics. Required: names, SSN and date of birth make it Valid.
    /// </summary>
    public class PatientTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 1;

        public int Id { get; set; }

        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }

        [Display(Name = "SSN")]
        public string Ssn { get; set; }

        [Display(Name = "Date of Birth")]
        public string Dob { get; set; }

        public int? Sex { get; set; }

        [Display(Name = "Sex")]
        public string SexDescription { get; set; }

        public string Race { get; set; }

        public string Ethnicity { get; set; }

        [Display(Name = "Zip Code")]
        public string ZipCode { get; set; }

        public SelectList Genders { get; set; }
        public SelectList Races { get; set; }
        public SelectList Ethnicities { get; set; }

        /// <summary>
        /// First letter of the last name and the SSN's last four digits, e.g. "S6789".
        /// </summary>
        public string NameLastFour
        {
            get
            {
                var initial = string.IsNullOrWhiteSpace(LastName) ? string.Empty : LastName.Trim().Substring(0, 1).ToUpper();
                var digits = (Ssn ?? string.Empty).Replace("-", "");
                var lastFour = digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits;
                return initial + lastFour;
            }
        }

        public PatientTabViewModel() { }

        /// <summary>
        /// A null patient leaves every field empty.
        /// </summary>
        public PatientTabViewModel(Patient patient)
        {
            if (patient != null)
            {
                Id = patient.Id;
                if (patient.PatientName != null)
                {
                    LastName = patient.PatientName.Last;
                    FirstName = patient.PatientName.First;
                    MiddleName = patient.PatientName.Middle;
                }
                Ssn = patient.Ssn;
                if (patient.DateOfBirth != System.DateTime.MinValue)
                    Dob = patient.DateOfBirth.ToShortDateString();
                if (patient.Gender != null)
                {
                    Sex = patient.Gender.Id;
                    SexDescription = patient.Gender.Description;
                }
                Race = patient.Race;
                Ethnicity = patient.Ethnicity;
                ZipCode = patient.ZipCode;
            }
        }

        public override TabStatus ValidationStatus
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LastName) && string.IsNullOrWhiteSpace(FirstName) && string.IsNullOrWhiteSpace(Ssn))
                    return TabStatus.NoData;

                return (!string.IsNullOrWhiteSpace(LastName) && !string.IsNullOrWhiteSpace(FirstName)
                        && !string.IsNullOrWhiteSpace(Ssn) && !string.IsNullOrWhiteSpace(Dob))
                    ? TabStatus.Valid
                    : TabStatus.Invalid;
            }
        }
    }
}
