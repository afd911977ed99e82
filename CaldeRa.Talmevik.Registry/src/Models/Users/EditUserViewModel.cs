using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Edit-user page; its trail ends with an "Edit" crumb.
    /// </summary>
    public class EditUserViewModel : BaseUserViewModel
    {
        public EditUserViewModel() { }

        /// <summary>
        /// Only the user's own roles are loaded, all selected. The full list appears only after
        /// User.AddAllRoles merges it in.
        /// </summary>
        public EditUserViewModel(RegistryUser user)
        {
            User = new UserViewModel(user);
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = "" });
        }
    }
}
