/*
 * Form model for adding a contact. It keeps every field of ContactBaseViewModel and changes only
 * the breadcrumb trail.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactAddViewModel:ContactBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            // Appended after the base Home and Contacts crumbs, so "Add" is last, with an empty
            // URL.
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Add",
                Url = string.Format("")
            });
        }
    }
}
