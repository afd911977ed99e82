/*
 * Add-role page model built on the shared role state. Its breadcrumbs are Home, Administration,
 * Roles and an Add entry with no link.
 */
namespace CaldeRa.Talmevik.Registry.Models.Roles
{
    public class CreateRoleViewModel : BaseRoleViewModel
    {

        public CreateRoleViewModel()
        {

        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add" , Url = "" });
        }
    }
}
