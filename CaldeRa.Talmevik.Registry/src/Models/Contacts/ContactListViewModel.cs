/*
 * Contact list page model holding the search inputs, paging, a delete id and the row models.
 * AddContacts converts each data-layer Contact into a ContactListItemViewModel row. The List
 * property of raw contacts is separate and is not filled by that method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactListViewModel : BaseViewModel
    {
        public List<Contact> List { get; set; }
        public Paging Paging { get; set; }
        public string SearchLast { get; set; }
        public string SearchStation { get; set; }
        public string SearchContactType { get; set; }
        public int DeleteId { get; set; }
        public List<ContactListItemViewModel> Contacts { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            // The final Contacts crumb has an empty URL.
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Contacts", Url = "" });
        }

        public ContactListViewModel()
        {
            this.Paging = new Paging();
            this.Contacts = new List<ContactListItemViewModel>();
        }

        /// <summary>
        /// A null list is ignored. Rows are appended, so calling this twice with the same list
        /// duplicates them.
        /// </summary>
        public void AddContacts(List<Contact> list)
        {
            if (list != null)
            {
                foreach(Contact contact in list)
                {
                    Contacts.Add(new ContactListItemViewModel(contact));
                }
            }
        }
    }
}
