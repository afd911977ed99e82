/*
 * Holds one page of HL7 messages plus the received-date and message-type search strings.
 * AddHL7Messages turns raw message dumps into row view models. The raw List property is not filled
 * anywhere in this class.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.HL7Messages
{
    public class HL7MessagesListViewModel : BaseViewModel
    {
      
        public Paging Paging { get; set; }
        public List<Hl7MessageDump> List { get; set; }
        public string SearchReceivedDate { get; set; }
        public string SearchMessageType { get; set; }
        public List<HL7MessagesListItemViewModel> HL7Messages { get; set; }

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
                Url = ""
            });
        }
        /// <summary>
        /// Paging and HL7Messages are created here so AddHL7Messages can append straight away; List
        /// is left null.
        /// </summary>
        public HL7MessagesListViewModel() : base()
        {
            Paging = new Paging();
            HL7Messages = new List<HL7MessagesListItemViewModel>();
        }

        /// <summary>
        /// A null list adds nothing, and repeated calls keep appending to the existing rows.
        /// </summary>
        public void AddHL7Messages(List<Hl7MessageDump> list)
        {
            if (list != null)
            {
                foreach (var hl7Message in list)
                {
                    HL7Messages.Add(new HL7MessagesListItemViewModel(hl7Message));
                }
            }
        }



    }
}
