using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Read-only user page.
    /// </summary>
    public class UserDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// user must not be null, because UserViewModel reads user.Id straight away.
        /// </summary>
        public UserDetailsViewModel(RegistryUser user)
        {
            User = new UserViewModel(user);
        }

        public UserViewModel User { get; set; }

        /// <summary>
        /// Not derived from BaseUserViewModel, so this builds the whole trail itself.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Users", Url = string.Format("{0}{1}/{2}", baseUrl, "Users", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = "" });
        }
    }
}
