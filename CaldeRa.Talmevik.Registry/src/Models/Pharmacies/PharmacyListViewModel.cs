/*
 * Page model for the pharmacy list, holding the rows, paging state, search text and DeleteId
 * alongside the breadcrumbs. AddPharmacies turns each Pharmacy into one row.
 */
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyListViewModel : BaseViewModel
    {
        public List<PharmacyListItemViewModel> Pharmacies { get; set; }
        public Paging Paging { get; set; }
        public string Search { get; set; }
        public string DeleteId { get; set; }

        public PharmacyListViewModel()
        {
            Paging = new Paging();
            Pharmacies = new List<PharmacyListItemViewModel>();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            // Pharmacies is the current page in this trail, so it gets an empty Url instead of the
            // link the detail pages give it.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Pharmacies", Url = "" });
        }

        public void AddPharmacies(List<Pharmacy> list)
        {
            // A null list adds nothing, and rows are appended in list order after any rows already
            // present.
            if (list != null)
            {
                foreach (Pharmacy p in list)
                {
                    Pharmacies.Add(new PharmacyListItemViewModel(p));
                }
            }
        }
    }
}
