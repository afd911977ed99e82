using System;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;

namespace CaldeRa.Talmevik.Registry.Models.SecurityEvents
{
    /// <summary>
    /// One row of the security event list; missing users, facility or type show as empty text.
    /// </summary>
    public class SecurityEventListItemViewModel
    {
        /// <summary>
        /// Leaves every string null and Logged at DateTime.MinValue.
        /// </summary>
        public SecurityEventListItemViewModel() { }

        /// <summary>
        /// securityEvent itself must be non-null. Only the related user, facility and type objects
        /// are null-checked.
        /// </summary>
        public SecurityEventListItemViewModel(SecurityEvent securityEvent)
        {
            Id = securityEvent.Id;
            Logged = securityEvent.Logged;
            ActingUser = securityEvent.ActingUser?.UserName;
            TargetUser = securityEvent.TargetUser?.UserName;
            Facility = securityEvent.Facility?.StationName;
            EventType = securityEvent.SecurityEventType?.LookupName;
            EventDetails = securityEvent.EventDetails;
        }

        public int Id { get; set; }
        public DateTime Logged { get; set; }
        public string ActingUser { get; set; }
        public string TargetUser { get; set; }
        public string Facility { get; set; }
        public string EventType { get; set; }
        public string EventDetails { get; set; }
    }
}
