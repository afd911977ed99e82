/*
 * Holds the fields shown for a single HL7 message and builds its breadcrumb trail. There is no
 * mapping constructor, so the caller fills every property.
 */
using System;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Registry.Models.Common;
namespace CaldeRa.Talmevik.Registry.Models.HL7Messages
{
    public class HL7DetailsViewModel : BaseViewModel
    {
        public int Id { get; set; }
        public string Content { get; set; }
        public DateTime Received { get; set; }
        public string Patient { get; set; }
        public string Prescriber { get; set; }
        public string MessageType { get; set; }
        public string Facility { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// The trail runs Home, Administration, HL7 Messages, Details, and only the last crumb has
        /// an empty Url. With baseUrl "/app/" the third crumb links to /app/HL7Messages/Index.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Administration",
                Url = $"{baseUrl}{"SystemAdministration"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "HL7 Messages",
                Url = $"{baseUrl}{"HL7Messages"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = ""
            });
        }
    }
}
