/*
 * Security event list page model. AddSecurityEvent wraps each SecurityEvent in a list-item view
 * model and appends it to SecurityEvents. Facility, the acting and target user lists, Created and
 * EventType are plain values that callers set.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.SecurityEvents
{
    public class SecurityEventListViewModel : BaseViewModel
    {
        public List<SecurityEventListItemViewModel> SecurityEvents { get; set; }
        public Paging Paging { get; set; }

        public Facility Facility { get; set; }
        public List<RegistryUser> ActingUser { get; set; }
        public List<RegistryUser> TargetUser { get; set; }
        public DateTime Created { get; set; }

        public SecurityEventType EventType { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            // Administration links to the SystemAdministration controller. Security Events is the
            // current page and has no link.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Security Events", Url = "" });
        }

        public SecurityEventListViewModel()
        {
            // Only Paging and SecurityEvents start non-null. Facility and both user lists stay
            // null until a caller sets them.
            Paging = new Paging();
            SecurityEvents = new List<SecurityEventListItemViewModel>();
        }

        public void AddSecurityEvent(List<SecurityEvent> list)
        {
            // A null list adds nothing. Events are appended, so repeated calls accumulate rather
            // than replace.
            if (list != null)
                foreach (SecurityEvent securityEvent in list)
                {
                    SecurityEvents.Add(new SecurityEventListItemViewModel(securityEvent));
                }
        }

    }
}
