using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Shared base of the add and edit user pages.
    /// </summary>
    public abstract class BaseUserViewModel : BaseViewModel
    {
        /// <summary>
        /// A new page always has a User object, even before any user is loaded.
        /// </summary>
        protected BaseUserViewModel()
        {
            User = new UserViewModel();
        }

        [Required]
        public UserViewModel User { get; set; }

        /// <summary>
        /// Subclasses call this first and then append their own last crumb, giving Home, Users,
        /// then Add or Edit.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Users", Url = string.Format("{0}{1}/{2}", baseUrl, "Users", "Index") });
        }
    }
}
