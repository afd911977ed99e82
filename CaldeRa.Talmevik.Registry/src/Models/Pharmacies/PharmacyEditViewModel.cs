/*
 * Page model for editing a pharmacy that shares all fields, validation and mapping with the base
 * class and ends the breadcrumbs with an unlinked "Edit" item.
 */
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyEditViewModel : PharmacyBaseViewModel
    {
        public PharmacyEditViewModel()
        {

        }

        public PharmacyEditViewModel(Pharmacy pharmacy) : base(pharmacy) { }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = "" });
        }
    }
}
