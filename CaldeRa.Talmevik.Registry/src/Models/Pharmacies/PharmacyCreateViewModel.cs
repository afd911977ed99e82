/*
 * Page model for adding a pharmacy, reusing the base mapping through both constructors and ending
 * the breadcrumb trail with an unlinked "Add" item after Home and Pharmacies.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyCreateViewModel : PharmacyBaseViewModel
    {
        public PharmacyCreateViewModel() { }

        public PharmacyCreateViewModel(Pharmacy pharmacy) : base(pharmacy) { }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add", Url = "" });
        }
    }
}
