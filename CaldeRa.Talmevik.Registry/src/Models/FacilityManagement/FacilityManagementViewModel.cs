/*
 * View model for the facility management page. It carries three personnel card lists (system
 * admins, facility admins and facility managers), the parent facility's name and id, and a
 * DeleteId value. It also builds a two-step breadcrumb trail that runs from Dashboard to this
 * page.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.FacilityManagement
{
    public class FacilityManagementViewModel : BaseViewModel
    {
        /// <summary>
        /// Creates all three lists empty, so views and callers can enumerate them or add to them
        /// without null checks.
        /// </summary>
        public FacilityManagementViewModel()
        {
            SystemAdminsPersonnelList = new List<PersonnelCardViewModel> ();
            FacilityAdminsPersonnelList = new List<PersonnelCardViewModel> ();
            FacilityManagersPersonnelList = new List<PersonnelCardViewModel> ();
        }

        [Display(Name = "Parent Facility")]
        public string ParentName { get; set; }
        public int DeleteId { get; set; }

        public List<PersonnelCardViewModel> FacilityAdminsPersonnelList { get; set; }

        public List<PersonnelCardViewModel> SystemAdminsPersonnelList { get; set; }
        public List<PersonnelCardViewModel> FacilityManagersPersonnelList { get; set; }
        public int FacilityParentId { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            // baseUrl is joined to the path with no separator, so it needs a trailing slash: with
            // "/app/" this Url is "/app/Dashboard/Index". The second crumb, the current page, gets
            // an empty Url.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Dashboard", Url = string.Format("{0}{1}/{2}", baseUrl, "Dashboard", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Management", Url = string.Empty });
        }
    }
}
