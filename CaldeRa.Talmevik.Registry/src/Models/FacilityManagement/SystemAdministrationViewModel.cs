/*
 * Holds the same personnel lists, parent facility fields and DeleteId as the facility management
 * model. It is reached through the administration area, so its breadcrumbs run Home, then
 * Administration, then Facility Administration.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.FacilityManagement
{
    public class SystemAdministrationViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts each personnel list empty rather than null, so callers can add cards right away.
        /// </summary>
        public SystemAdministrationViewModel()
        {
            SystemAdminsPersonnelList = new List<PersonnelCardViewModel>();
            FacilityAdminsPersonnelList = new List<PersonnelCardViewModel>();
            FacilityManagersPersonnelList = new List<PersonnelCardViewModel>();
        }

        [Display(Name = "Parent Facility")]
        public string ParentName { get; set; }

        public List<PersonnelCardViewModel> FacilityAdminsPersonnelList { get; set; }

        public List<PersonnelCardViewModel> SystemAdminsPersonnelList { get; set; }
        public List<PersonnelCardViewModel> FacilityManagersPersonnelList { get; set; }
        public int FacilityParentId { get; set; }
        public int DeleteId { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            // Each Url is baseUrl followed directly by controller and action, so a baseUrl of "/"
            // gives "/Home/Index".
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            // string.Format with an empty format returns an empty string, so the last crumb, the
            // current page, has no link.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Administration", Url = string.Format("") });
        }
    }
}
