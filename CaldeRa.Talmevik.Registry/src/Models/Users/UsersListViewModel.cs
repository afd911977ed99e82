/*
 * Holds one page of users for a list view, together with the paging, sort, inactive filter and
 * facility settings the view echoes back. AddUsers wraps each RegistryUser in a UserViewModel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Page model for the user lists (all users, or one facility's users).
    /// </summary>
    public class UsersListViewModel : BaseViewModel
    {
        public UsersListViewModel()
        {
            Users = new List<UserViewModel>();
            Paging = new Paging();
        }

        public List<UserViewModel> Users { get; set; }
        public Paging Paging { get; set; }
        public bool IncludeInactive { get; set; }
        public UserSortOptions Sort { get; set; }
        public ListSortDirection SortDir { get; set; }
        public string FacilityName { get; set; }
        public int FacilityId { get; set; }

        public void PrepSort(UserSortOptions sort, ListSortDirection sortDir)
        {
            Sort = sort;
            SortDir = sortDir;
        }

        /// <summary>
        /// Appends without clearing Users, and a null list adds nothing.
        /// </summary>
        public void AddUsers(List<RegistryUser> users)
        {
            if (users != null)
            {
                foreach (RegistryUser user in users)
                {
                    Users.Add(new UserViewModel(user));
                }
            }
        }

        /// <summary>
        /// The Home link is the concatenation of baseUrl and "Home/Index", so baseUrl needs a
        /// trailing slash: "/app/" gives "/app/Home/Index". The Users crumb has an empty Url
        /// because it is the current page.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Users", Url = "" });
        }
    }
}
