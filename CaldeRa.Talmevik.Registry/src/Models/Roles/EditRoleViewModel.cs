/*
 * Edit-role page model built on the shared role state. Its breadcrumbs are Home, Administration,
 * Roles and an Edit entry with no link.
 */
namespace CaldeRa.Talmevik.Registry.Models.Roles
{
    public class EditRoleViewModel : BaseRoleViewModel
    {

        public EditRoleViewModel()
        {

        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit" , Url = "" });
        }
    }
}
