/*
 * Edit page model for a prescriber. It is filled from the entity by the base constructor, or left
 * empty by the parameterless one. Its breadcrumbs are Home, Prescribers and an Edit entry that has
 * no link.
 */
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberEditViewModel : PrescriberBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit" , Url = "" });
        }

        public PrescriberEditViewModel()
        {
        }

        public PrescriberEditViewModel(Prescriber prescriber) : base(prescriber)
        {
        }


    }
}
