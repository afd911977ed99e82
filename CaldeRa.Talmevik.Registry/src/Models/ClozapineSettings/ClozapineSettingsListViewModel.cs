/*
 * Holds the rows and paging state for the settings list page. AddClozapineSettings turns domain
 * ClozapineSetting records into row view models, and InitializeBreadcrumbs adds the Home,
 * Administration, Settings trail. The constructor creates both collections, so callers can add to
 * them straight away.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;

namespace CaldeRa.Talmevik.Registry.Models.ClozapineSettings
{
    public class ClozapineSettingsListViewModel : BaseViewModel
    {
        public ClozapineSettingsListViewModel()
        {
            Settings = new List<ClozapineSettingsViewModel>();
            Paging = new CaldeRa.Talmevik.Registry.Models.Paging();
        }
        public List<ClozapineSettingsViewModel> Settings { get; set; }

        public CaldeRa.Talmevik.Registry.Models.Paging Paging { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = $"{baseUrl}{"Home"}/{"Index"}" });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = $"{baseUrl}{"SystemAdministration"}/{"Index"}" });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Settings", Url = string.Empty });
        }

        /// <summary>
        /// Appends one row per setting in list order without clearing existing rows; a null list
        /// adds nothing.
        /// </summary>
        public void AddClozapineSettings(List<ClozapineSetting> list)
        {
            if (list != null)
            {
                foreach (ClozapineSetting setting in list)
                {
                    Settings.Add(new ClozapineSettingsViewModel(setting));
                }
            }
        }
    }
}
