using CaldeRa.Talmevik.Data.Common.SecurityEvents;

namespace CaldeRa.Talmevik.Registry.Models.SecurityEvents
{
    /// <summary>
    /// Read-only page for one security event.
    /// </summary>
    public class SecurityEventDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// securityEvent must be non-null, because the row constructor reads its fields directly.
        /// </summary>
        public SecurityEventDetailsViewModel(SecurityEvent securityEvent)
        {
            SecurityEvent = new SecurityEventListItemViewModel(securityEvent);
        }

        public SecurityEventListItemViewModel SecurityEvent { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Security Events", Url = string.Format("{0}{1}/{2}", baseUrl, "SecurityEvents", "Index") });
            // Empty Url marks the details page as the current page.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = "" });
        }
    }
}
