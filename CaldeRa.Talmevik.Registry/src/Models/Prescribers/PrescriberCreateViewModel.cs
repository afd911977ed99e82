/*
 * Form model for adding a prescriber. Its breadcrumbs extend the shared Home and Prescribers trail
 * with a final Add entry that has no link.
 */
namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberCreateViewModel : PrescriberBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add" , Url = "" });
        }

        public PrescriberCreateViewModel()
        {
        }
    }
}
