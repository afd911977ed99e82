using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Registry.Models.Users;

namespace CaldeRa.Talmevik.Registry.Models
{
    /// <summary>
    /// Base of the page models: title, breadcrumb trail, and the signed-in user and facility the
    /// layout shows (RegistryController fills these after the action).
    /// </summary>
    public class BaseViewModel
    {
        public BaseViewModel()
        {
            Breadcrumbs = new List<BreadcrumbItem>();
        }

        public string PageTitle { get; set; }

        public List<BreadcrumbItem> Breadcrumbs { get; set; }

        public CurrentUserViewModel CurrentUser { get; set; }

        public Facility CurrentFacility { get; set; }

        /// <summary>
        /// Adds the page's trail; pages without a trail leave it empty.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl)
        {
        }
    }
}
