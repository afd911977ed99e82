/*
 * Details page model: both constructors defer to ContactBaseViewModel. The trail gains a final
 * "Details" crumb, with an empty URL, after Home and Contacts.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactDetailsViewModel:ContactBaseViewModel
    {
        public ContactDetailsViewModel() { }
        public ContactDetailsViewModel(Contact contact)
            : base(contact) { }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Details",
                Url = string.Format("")
            });
        }
    }
}
