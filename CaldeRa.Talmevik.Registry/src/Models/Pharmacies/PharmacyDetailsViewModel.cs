/*
 * Page model for viewing one pharmacy, built from a Pharmacy through the base constructor, whose
 * breadcrumbs add an unlinked "Details" item after the Home and Pharmacies links from the base
 * class.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyDetailsViewModel : PharmacyBaseViewModel
    {
        public PharmacyDetailsViewModel() { }

        public PharmacyDetailsViewModel(Pharmacy pharmacy) : base(pharmacy) { }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = "" });
        }
    }
}
