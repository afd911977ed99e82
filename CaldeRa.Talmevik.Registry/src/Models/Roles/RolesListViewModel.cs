/*
 * Roles list page model holding role rows, paging, a pending delete id and a facility. AddRoles
 * wraps each Role in a RoleViewModel, so every row's own permissions appear selected.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Roles;

namespace CaldeRa.Talmevik.Registry.Models.Roles
{

    public class RolesListViewModel : BaseViewModel
    {
        public List<RoleViewModel> Roles { get; set; }
        public Paging Paging { get; set; }
        public int DeleteId { get; set; }

        public Facility Facility { get; set; }

        public RolesListViewModel()
        {
            Roles = new List<RoleViewModel>();
            Paging = new Paging();
            // Breadcrumbs is replaced with a new list here, and InitializeBreadcrumbs appends to
            // it.
            Breadcrumbs = new List<BreadcrumbItem>();
        }

        public void AddRoles(List<Role> roles)
        {

            // roles must be non-null, or this loop throws. Rows are appended, so repeated calls
            // accumulate.
            foreach (Role role in roles)
            {
                Roles.Add(new RoleViewModel(role));
            }
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            // Roles is the current page, so its crumb has no link.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Roles", Url = "" });
        }

    }
}
