/*
 * Wraps one ClozapineSettingsViewModel for the settings edit page, builds that page's breadcrumb
 * trail and turns the edited values back into a ClozapineSetting for saving.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;

namespace CaldeRa.Talmevik.Registry.Models.ClozapineSettings
{
    public class ClozapineSettingsEditViewModel : BaseViewModel
    {
        public ClozapineSettingsEditViewModel()
        {
            Settings = new ClozapineSettingsViewModel();
        }

        public ClozapineSettingsViewModel Settings { get; set; }

        /// <summary>
        /// Adds four crumbs in order: Home, Administration, Settings, Edit. With baseUrl "/app/",
        /// the Settings link becomes "/app/ClozapineSettings/Index", and Edit gets an empty Url.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = $"{baseUrl}{"Home"}/{"Index"}" });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = $"{baseUrl}{"SystemAdministration"}/{"Index"}" });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Settings", Url = $"{baseUrl}{"ClozapineSettings"}/{"Index"}" });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = string.Empty });
        }

        internal ClozapineSetting ToSetting()
        {
            // Returns null when Settings has been set to null.
            return Settings?.ToSetting();
        }
    }
}
