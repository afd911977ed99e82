/*
 * Backs the patient diagnosis screens. The entity constructor turns a stored PatientDiagnosis into
 * form fields, and ToDiagnosis turns posted fields back into an entity with id-only stubs for
 * prescriber, facility and code. The trail needs the patient id, so the two-argument
 * InitializeBreadcrumbs builds it and the one-argument override adds nothing. CodeLists starts
 * empty and CodeSets is not set by this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.WebPages;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Patients;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Patient is an empty row model here; the entity constructor wraps patDx.Patient instead.
        /// </summary>
        public PatientDiagnosisBaseViewModel()
        {
            CodeLists = new Dictionary<CodeSetValue, SelectList>();
            Patient = new PatientListItemViewModel();
        }
        public PatientDiagnosisBaseViewModel(PatientDiagnosis patDx) : base()
        {
            CodeLists = new Dictionary<CodeSetValue, SelectList>();
            Active = patDx.Active;

            // Code stays null, and CodeId and CodeSet stay 0, when the diagnosis has no code or
            // the code has no set.
            if(patDx.Code != null)
            {
                Code = patDx.Code.Code;
                CodeId = patDx.Code.Id;
                if(patDx.Code.CodeSet != null)
                {
                    CodeSet = patDx.Code.CodeSet.Id;
                }
            }
            
            // ToShortDateString formats with the current culture, and ToDiagnosis parses DxDate
            // back with DateTime.TryParse under the current culture.
            DxDate = patDx.DiagnosisDate.ToShortDateString();
            Id = patDx.Id;
            Patient = new PatientListItemViewModel(patDx.Patient);
            if (patDx.DiagnosedBy != null)
            {
                PrescriberId = patDx.DiagnosedBy.Id;
                PrescriberName = patDx.DiagnosedBy.PrescriberName.ToString();
            }
            if (patDx.Facility != null)
            {
                FacilityId = patDx.Facility.Id;
                // Reads like "512A - " followed by the station name: the number and suffix are
                // joined, then the name is appended.
                FacilityStationName = string.Format("{0}{1} - {2}", patDx.Facility.StationNumber, patDx.Facility.Suffix, patDx.Facility.StationName);
            }
            OtherDescription = patDx.OtherDescription;
        }
        public PatientListItemViewModel Patient { get; set; }
        public int Id { get; set; }
        [Display(Name = "Category")]
        public int CodeSet { get; set; }
        [Required]
        [Display(Name = "Diagnosis")]
        public string Code { get; set; }
        public int CodeId { get; set; }
        [Required]
        [Display(Name = "Date")]
        public string DxDate { get; set; }
        [Required]
        [Display(Name = "Diagnosed By")]
        public string PrescriberName { get; set; }
        [Display(Name = "Other Description")]
        [MaxLength(60, ErrorMessage = "Other Description cannot be greater than 60 characters")]
        public string OtherDescription { get; set; }
        public int PrescriberId { get; set; }
        public int FacilityId { get; set; }
        [Display(Name = "Facility")]
        public string FacilityStationName { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// Keyed by code set. Nothing in this class adds to it, so the caller fills it.
        /// </summary>
        public Dictionary<CodeSetValue, SelectList> CodeLists { get; set; }
        public SelectList CodeSets { get; set; }

        /// <summary>
        /// Left empty because the trail needs a patient id; the two-argument overload builds it.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }
        /// <summary>
        /// With baseUrl "/app/" and patientId 42, Details links to /app/Patients/Details?id=42 and
        /// Diagnoses links to /app/PatientDiagnoses/Index?patientId=42. Subclasses can override
        /// this to append their own crumb.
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
                ItemName = "Diagnoses",
                Url = $"{baseUrl}{"PatientDiagnoses"}/{"Index"}?patientId={patientId}"
            });
        }
        /// <summary>
        /// Related records are stubs holding only an Id, so an unselected prescriber, facility or
        /// code is sent as Id 0.
        /// </summary>
        public PatientDiagnosis ToDiagnosis()
        {
            PatientDiagnosis ret = new PatientDiagnosis()
            {
                Active = Active,
                DiagnosedBy = new Prescriber { Id = PrescriberId },
                Facility = new Facility() { Id = FacilityId },
                Code = new DiagnosisCode() { Id = CodeId },
                OtherDescription = OtherDescription
            };
            ret.Id = Id;
            DateTime dxDate;
            // When DxDate does not parse, DiagnosisDate is left as the new PatientDiagnosis has
            // it, and no error is raised.
            if (DateTime.TryParse(DxDate, out dxDate))
            {
                ret.DiagnosisDate = dxDate;
            }
            return ret;
        }
    }
}
