/*
 * Builds the breadcrumb trail for the forms list page: a Home link, followed by a TALMEVIK Forms
 * crumb with an empty Url.
 */
namespace CaldeRa.Talmevik.Registry.Models.TALMEVIKForms
{
    public class TALMEVIKFormsListViewModel : BaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "TALMEVIK Forms",
                Url = string.Empty
            });
        }
    }
}
