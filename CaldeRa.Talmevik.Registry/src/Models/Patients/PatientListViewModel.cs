/*
 * Model for the patient list page. It holds search text, a DeleteId, Paging and the rows, and
 * AddPatients appends one masked row per Patient.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientListViewModel : BaseViewModel
    {
        public string SearchText { get; set; }
        public int DeleteId { get; set; }

        public List<PatientListItemViewModel> Patients { get; set; }
        public Paging Paging { get; set; }

        /// <summary>
        /// Rows and Paging start non-null, so the page and AddPatients can use them immediately.
        /// </summary>
        public PatientListViewModel()
        {
            Patients = new List<PatientListItemViewModel>();
            Paging = new Paging();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("") });
        }

        /// <summary>
        /// list must not be null, because it is enumerated directly. Each patient is wrapped in a
        /// PatientListItemViewModel and appended after any existing rows.
        /// </summary>
        internal void AddPatients(List<Patient> list)
        {
            foreach (Patient pat in list)
            {
                PatientListItemViewModel ppoco = new PatientListItemViewModel(pat);
                Patients.Add(ppoco);
            }
        }
    }
}
