/*
 * Carries one patient's demographic fields between the patient edit forms and the stored Patient
 * entity. The Patient constructor turns stored values into form strings, giving dates as short
 * date text and a nine-digit SSN in dashed form. ToPatient reverses the trip by parsing dates,
 * trimming text and stripping SSN separators. The SelectList properties and the file location name
 * and description are left for the caller to fill.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientBaseViewModel : BaseViewModel
    {
        public int Id { get; set; }

        [Required]
        [Display(Name="First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }

        [Required]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "REMS ID")]
        [MaxLength(10, ErrorMessage = "REMS ID cannot be more than 10 characters")]
        public string RemsId { get; set; }

        [Display(Name = "TALMEVIK ID")]
        [MaxLength(10,ErrorMessage="TALMEVIK ID cannot be more than 10 characters")]
        public string TalmevikId { get; set; }

        /// <summary>
        /// The pattern takes three digits other than 000 or 666, two other than 00 and four other
        /// than 0000. The group captures the first separator (space, dash or none), and the
        /// backreference forces the second separator to match it. So 123-45-6789 and 123456789
        /// pass, but 123-45 6789 fails.
        /// </summary>
        [Required]
        [Display(Name = "Social Security Number")]
        [RegularExpression(@"^(?!000|666)[0-9]{3}([ -]?)(?!00)[0-9]{2}\1(?!0000)[0-9]{4}$", ErrorMessage = "Invalid SSN")]
        public string Ssn { get; set; }

        /// <summary>
        /// Returns the last four SSN digits for either the bare nine-digit form or the
        /// eleven-character dashed form. Any other length, or a blank SSN, yields an empty string.
        /// For example, 123456789 gives 6789 from index 5, and 123-45-6789 gives the same from
        /// index 7.
        /// </summary>
        public string Last4
        {
            get 
            {
                var result = "";
                
                if(!string.IsNullOrWhiteSpace(Ssn))
                {
                    if (Ssn.Length == 9)
                    {
                        result = Ssn.Substring(5, 4);
                    }
                    else if (Ssn.Length == 11)
                    {
                        result = Ssn.Substring(7, 4);
                    }                    
                }

                return result;
            }
        }

        [Required]
        [Display(Name="Birth Sex")]
        public GenderValue Gender { get; set; }

        [Required]
        [Display(Name="Date of Birth")]
        public string DateOfBirth { get; set; }

        [Display(Name="Date of Death")]
        public string DateOfDeath { get; set; }

        [Required]
        [Display(Name = "Patient Zip Code")]
        [RegularExpression(@"^\d{5}(\-?\d{4})?$", ErrorMessage = "Invalid Zip Code Format")]
        public string ZipCode { get; set; }

        [Display(Name = "Treatment Status")]
        public TreatmentStatusValue TreatmentStatus { get; set; }
        
        [Required]
        [Display(Name="File Location")]
        public FileLocationValue FileLocation { get; set; }

        [Required]
        public string Race { get; set; }
        public string Ethnicity { get; set; }

        public SelectList Genders { get; set; }

        public SelectList TreatmentStati { get; set; }

        public SelectList Ethnicities { get; set; }

        public SelectList Races { get; set; }

        public SelectList FileLocations { get; set; }

        public string FileLocationName { get; set; }

        public string FileLocationDesc { get; set; }

        public PatientBaseViewModel () { }

        /// <summary>
        /// Entity values left at their default leave the matching form property at its own default.
        /// This covers MinValue dates and a null Gender, TreatmentStatus or FileLocation.
        /// </summary>
        public PatientBaseViewModel(Patient patient) 
        {
            if (patient.DateOfBirth != DateTime.MinValue)
            {
                DateOfBirth = patient.DateOfBirth.ToShortDateString();
            }

            if (patient.DateOfDeath != DateTime.MinValue)
            {
                DateOfDeath = patient.DateOfDeath.ToShortDateString();
            }
            
            if (patient.Gender != null)
            {
                Gender = patient.Gender.Value;
            }

            this.Id = patient.Id;
            this.TalmevikId = patient.TalmevikId;
            if (patient.PatientName != null)
            {
                FirstName = patient.PatientName.First;
                MiddleName = patient.PatientName.Middle;   
                LastName = patient.PatientName.Last;
            }

            Race = patient.Race;
            Ethnicity = patient.Ethnicity;
            RemsId = patient.RemsId;
            // Only a nine-character stored SSN is reformatted as three, two and four digits joined
            // by dashes. Any other stored length leaves Ssn null, so the form shows it empty.
            if (!string.IsNullOrWhiteSpace(patient.Ssn) && patient.Ssn.Length == 9)
            {
                Ssn = string.Format("{0}-{1}-{2}",patient.Ssn.Substring(0,3),patient.Ssn.Substring(3,2),patient.Ssn.Substring(5,4));
            }

            if (patient.TreatmentStatus != null)
            {
                TreatmentStatus = patient.TreatmentStatus.Value;
            }

            if (patient.FileLocation != null)
            {
                FileLocation = patient.FileLocation.Value;
            }

            ZipCode = patient.ZipCode;            
        }

        public Patient ToPatient()
        {
            Patient item = new Patient();

            DateTime dob;
            // A blank or unparseable date string leaves the entity's date at its default.
            if (!string.IsNullOrWhiteSpace(DateOfBirth) && DateTime.TryParse(DateOfBirth, out dob))
            {
                item.DateOfBirth = dob;
            }

            DateTime dod;
            if (!string.IsNullOrWhiteSpace(DateOfDeath) && DateTime.TryParse(DateOfDeath, out dod))
            {
                item.DateOfDeath = dod;
            }

            // Lookup references carry only the enum's numeric value as their Id, so the enum's
            // numbers are what identify the lookup rows.
            item.Gender = new Gender { Id = (int)Gender };

            item.Id = Id;
            // Text fields are trimmed, and null stays null so an absent value is not turned into
            // an empty string.
            item.TalmevikId = TalmevikId == null ? null : TalmevikId.Trim();
            item.PatientName = new PersonName
                                   {                                    
                                       Last = LastName == null ? null : LastName.Trim(),
                                       First = FirstName == null ? null : FirstName.Trim(),
                                       Middle = MiddleName == null ? null : MiddleName.Trim(),
                                   };

            item.Race = Race;
            item.Ethnicity = Ethnicity;
            item.RemsId = RemsId == null ? null : RemsId.Trim();

            // Dashes and spaces are removed so storage holds bare digits.
            if (!string.IsNullOrWhiteSpace(Ssn))
            {
                item.Ssn = Ssn.Replace("-", "").Replace(" ", "");
            }
                        
            item.ZipCode = ZipCode == null ? null : ZipCode.Trim();

            // If the form never set TreatmentStatus, the cast of the enum's default gives Id 0.
            item.TreatmentStatus = new TreatmentStatus() { Id = (int)TreatmentStatus };
            // FileLocation also carries the name and description strings the caller placed on this
            // model.
            item.FileLocation = new FileLocation() { Id = (int)FileLocation ,Description = FileLocationDesc, LookupName = FileLocationName};
            
            return item;
        }

        /// <summary>
        /// Builds the trail of home, patient list, then this patient's details page, each URL being
        /// baseUrl followed by controller and action. No separator is inserted, so baseUrl must end
        /// with a slash; for example, '/app/' and id 7 give /app/Patients/Details?id=7.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("{0}{1}/{2}", baseUrl, "Patients", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("{0}{1}/{2}?id={3}", baseUrl, "Patients", "Details", patientId) });
        }

        /// <summary>
        /// The single-argument override adds nothing; patient breadcrumbs need the patient id and
        /// come from the overload above.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }
    }
}
