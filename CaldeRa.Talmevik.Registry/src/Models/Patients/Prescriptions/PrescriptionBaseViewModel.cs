/*
 * Carries one prescription between the entity and the add, edit and details forms. The entity
 * constructor flattens related records into Ids plus display strings and formats the dose and date
 * as text. ToPrescription reverses this: it builds a prescription whose related records hold only
 * Ids and parses the text fields back, skipping any that fail. AddOverrideCodes and
 * AddPrescriberOverrideCodes fill the two dropdowns whose values match the code strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Data.Common.OverrideCodes;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionBaseViewModel : BaseViewModel
    {
        public PrescriptionBaseViewModel()
        {

        }
        public PrescriptionBaseViewModel(Prescription rx)
        {
            // The dose is held as text, which the pattern check below validates and ToPrescription
            // parses back with int.TryParse.
            DailyDose = rx.DailyDose.ToString();
            Id = rx.Id;
            if (rx.Medication != null)
            {
                MedicationId = rx.Medication.Id;
                MedicationNdc = rx.Medication.NdcPackageCode;
            }
            if (rx.Prescriber != null)
            {
                PrescriberId = rx.Prescriber.Id;
                PrescriberName = rx.Prescriber.PrescriberName.ToString();
            }
            if (rx.Facility != null)
            {
                FacilityId = rx.Facility.Id;
                // Station number and suffix are joined with no gap, then the station name follows:
                // number "500", suffix "A" and name "Main" give "500A - Main".
                FacilityStationName = $"{rx.Facility.StationNumber}{rx.Facility.Suffix} - {rx.Facility.StationName}";
            }
            // In a custom format, "/" stands for the current culture's date separator;
            // ToPrescription reads the text back with DateTime.TryParse under the current culture.
            PrescriptionDate = rx.PrescriptionDate.ToString("MM/dd/yyyy");
            if (rx.OverrideCode != null)
            {
                // Only the code Id is stored as text, and it matches the Value of the items built
                // by AddOverrideCodes.
                OverrideCodeString = $"{rx.OverrideCode.Id}";
            }
            if (rx.PrescriberOverrideCode != null)
            {
                PrescriberOverrideCodeString = $"{rx.PrescriberOverrideCode.Id}";
            }
        }

        public int Id { get; set; }

        public int PrescriberId { get; set; }

        [Required]
        [Display(Name = "Prescriber")]
        public string PrescriberName { get; set; }

        public int MedicationId { get; set; }

        [Required]
        [Display(Name = "Medication")]
        public string MedicationNdc { get; set; }

        public int FacilityId { get; set; }

        [Display(Name = "Facility")]
        public string FacilityStationName { get; set; }

        public PatientListItemViewModel Patient { get; set; }

        public List<SelectListItem> OverrideCodes { get; set; } = new List<SelectListItem>();

        public List<SelectListItem> PrescriberOverrideCodes { get; set; } = new List<SelectListItem>();

        [Required]
        [Display(Name = "Date")]
        public string PrescriptionDate { get; set; }

        [Display(Name = "Override Code")]
        public string OverrideCodeString { get; set; }

        [Display(Name = "Prescriber Override Code")]
        public string PrescriberOverrideCodeString { get; set; }

        /// <summary>
        /// The pattern accepts 1 to 5 digits (0 to 99999, leading zeros allowed), 100000 through
        /// 149999, or exactly 999999; for example, "150000" is rejected.
        /// </summary>
        [Required]
        [Display(Name = "Daily Dose")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^(?:\d{1,5}|1[0-4]\d{4}|999999)$", ErrorMessage = "Invalid dosage")]
        public string DailyDose { get; set; }

        /// <summary>
        /// Appends to the shared Breadcrumbs list, and baseUrl is prefixed unchanged, so it needs a
        /// trailing separator. The derived create, edit and details models call this and then add
        /// their last crumb.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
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
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Prescriptions",
                Url = $"{baseUrl}{"Prescriptions"}/{"Index"}?patientId={patientId}"
            });
        }

        internal Prescription ToPrescription()
        {
            // Related records are stubs holding only Ids. Patient must already be set on this
            // model, because its Id is read here.
            var rx = new Prescription()
            {
                Id = this.Id,
                Medication = new Medication { Id = this.MedicationId },
                Prescriber = new Prescriber { Id = this.PrescriberId },
                Facility = new Facility { Id = this.FacilityId },
                Patient = new Patient { Id = Patient.Id }
            };

            // A date or dose that fails to parse is left unassigned on the new prescription
            // instead of raising an error.
            if (DateTime.TryParse(PrescriptionDate, out var rxDate))
            {
                rx.PrescriptionDate = rxDate;
            }

            if (int.TryParse(DailyDose, out var dose))
            {
                rx.DailyDose = dose;
            }

            // An empty or non-numeric code string leaves the override code unassigned, so an empty
            // selection yields no override code.
            if (int.TryParse(OverrideCodeString, out int ocType))
            {
                rx.OverrideCode = new OverrideCode { Id = ocType };
            }

            if (int.TryParse(PrescriberOverrideCodeString, out int pocType))
            {
                rx.PrescriberOverrideCode = new PrescriberOverrideCode { Id = pocType };
            }

            return rx;
        }

        internal void AddOverrideCodes(List<OverrideCode> list)
        {
            // The list is replaced, not appended to, so a repeated call does not duplicate
            // entries; a null input leaves an empty list.
            OverrideCodes = new List<SelectListItem>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Id 3 with LookupName "X" shows as "3 - X" with Value "3".
                    var oc = new SelectListItem()
                    {
                        Text = $"{item.Id} - {item.LookupName}",
                        Value = item.Id.ToString()
                    };
                    OverrideCodes.Add(oc);
                }
            }
        }

        internal void AddPrescriberOverrideCodes(List<PrescriberOverrideCode> list)
        {
            // Follows the same replace-then-fill rule as AddOverrideCodes, here for prescriber
            // override codes.
            PrescriberOverrideCodes = new List<SelectListItem>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    var oc = new SelectListItem()
                    {
                        Text = $"{item.Id} - {item.LookupName}",
                        Value = item.Id.ToString()
                    };
                    PrescriberOverrideCodes.Add(oc);
                }
            }
        }
    }
}
