/*
 * Abstract base for the add-role and edit-role page models. It starts with an empty role and
 * permissions map. Its breadcrumbs link Home, Administration and Roles, and subclasses append the
 * current page.
 */
using CaldeRa.Talmevik.Registry.Models.Permissions;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Roles;

namespace CaldeRa.Talmevik.Registry.Models.Roles
{
    public abstract class BaseRoleViewModel : BaseViewModel
    {
        public BaseRoleViewModel()
        {
            Role = new RoleViewModel();
            PermissionsMap = new PermissionsMapViewModel();
        }

        [Required]
        public RoleViewModel Role { get; set; }
        public PermissionsMapViewModel PermissionsMap { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            // The Administration crumb points at the SystemAdministration controller.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Roles", Url = string.Format("{0}{1}/{2}", baseUrl, "Roles", "Index") });
        }
    }

}
