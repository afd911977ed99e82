/*
 * Details page model for one prescriber. The entity constructor reuses the base mapping of fields
 * and lists, and the breadcrumbs end with a Details entry that has no link, after Home and
 * Prescribers.
 */
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberDetailsViewModel : PrescriberBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details" , Url = "" });
        }

        public PrescriberDetailsViewModel()
        {
        }

        public PrescriberDetailsViewModel(Prescriber prescriber) : base(prescriber)
        {
        }

    }
}
