/*
 * Model for the medication list page. It holds search text, a DeleteId, Paging and the rows, and
 * AddMedications turns stored Medication records into row models and appends them in list order.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Data.Common.Medications;

namespace CaldeRa.Talmevik.Registry.Models.Medications
{
    public class MedicationListViewModel : BaseViewModel
    {
        /// <summary>
        /// Rows and Paging begin non-null, so AddMedications can append without further setup.
        /// </summary>
        public MedicationListViewModel()
        {
            Medications = new List<MedicationListItemViewModel>();
            Paging = new Paging();
        }

        public Paging Paging { get; set; }

        public string Search { get; set; }

        public int DeleteId { get; set; }

        public List<MedicationListItemViewModel> Medications { get; set; }

        internal void AddMedications(List<Medication> list)
        {
            // Null input is ignored. Entries are appended and never replace rows already present.
            if(list != null)
            {
                foreach (Medication med in list)
                {
                    Medications.Add(new MedicationListItemViewModel(med));
                }
            }
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            // Medications is the last crumb and the current page, so its Url is empty.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Medications", Url = string.Format("") });
        }
    }
}
