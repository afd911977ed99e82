/*
 * Edit page model that reuses ContactBaseViewModel's fields and mapping. The trail gets a final
 * "Edit" crumb, with an empty URL, appended after the base Home and Contacts crumbs.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactEditViewModel:ContactBaseViewModel
    {
        public ContactEditViewModel() { }
        public ContactEditViewModel(Contact contact)
            : base(contact) { }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Edit",
                Url = string.Format("")
            });
        }
    }
}
