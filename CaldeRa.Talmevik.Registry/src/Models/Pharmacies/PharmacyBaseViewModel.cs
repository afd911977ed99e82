/*
 * Carries a pharmacy between the data layer and the create, details and edit pages. The
 * constructor that takes a Pharmacy copies its fields, phone numbers, DEAs and parent facility
 * into view-friendly shapes. ToPharmacy goes the other way and rebuilds a Pharmacy from the posted
 * values. AddContacts fills the contact list separately, after construction. InitializeBreadcrumbs
 * supplies the first two links, which the derived page models extend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Contacts;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Builds an instance with no pharmacy behind it. The collections start empty, so views and
        /// ToPharmacy can loop over them without null checks. WorkingDea gets no ParentId here.
        /// </summary>
        public PharmacyBaseViewModel()
        {
            WorkingDea = new DeaModalViewModel { ControllerName = "Pharmacies" };
            Deas = new List<DeaViewModel>();
            Contacts = new List<ContactSmallListItemViewModel>();
            PhoneNumbers = new List<PhoneNumberViewModel>();
            NewPhoneNumber = new PhoneNumberViewModel();
        }

        public PharmacyBaseViewModel(Pharmacy pharmacy)
        {
            Contacts = new List<ContactSmallListItemViewModel>();

            Id = pharmacy.Id;
            NewPhoneNumber = new PhoneNumberViewModel();
            PhoneNumbers = new List<PhoneNumberViewModel>();

            if (pharmacy.PhoneNumbers != null)
            {
                foreach (PhoneNumber pn in pharmacy.PhoneNumbers)
                {
                    PhoneNumbers.Add(new PhoneNumberViewModel(pn));
                }
            }

            DbaName = pharmacy.DbaName;
            Address = new AddressViewModel(pharmacy.Address);
            Deas = new List<DeaViewModel>();
            // The DEA modal carries this pharmacy's Id as its ParentId, which the parameterless
            // constructor leaves unset.
            WorkingDea = new DeaModalViewModel { ControllerName = "Pharmacies", ParentId = pharmacy.Id };
            Active = pharmacy.Active;

            // DateTime.MinValue stands for no inactive date and leaves InactiveDate null. Any
            // other value becomes a short date string in the current culture, which ToPharmacy
            // parses back.
            if (pharmacy.InactiveDate != DateTime.MinValue)
            {
                InactiveDate = pharmacy.InactiveDate.ToShortDateString();
            }

            Comment = pharmacy.Comment;

            if (pharmacy.Deas != null)
            {
                foreach (Dea d in pharmacy.Deas)
                {
                    Deas.Add(new DeaViewModel(d));
                }
            }


            Npi = pharmacy.Npi;
            Ncpdp = pharmacy.Ncpdp;

            if (pharmacy.ParentFacility != null)
            {
                ParentId = pharmacy.ParentFacility.Id;
                // For example, StationNumber 512, Suffix "A" and StationName "Main" give "512A -
                // Main".
                ParentName = string.Format("{0}{1} - {2}", pharmacy.ParentFacility.StationNumber,
                    pharmacy.ParentFacility.Suffix, pharmacy.ParentFacility.StationName);
            }
        }

        public int Id { get; set; }

        public int ParentId { get; set; }

        public bool Active { get; set; }

        public List<PhoneNumberViewModel> PhoneNumbers { get; set; }

        /// <summary>
        /// Neither constructor sets this list, so it stays null until it is assigned.
        /// </summary>
        public SelectList PhoneNumberTypes { get; set; }

        public PhoneNumberViewModel NewPhoneNumber { get; set; }

        [Display(Name = "Inactive Date")]
        public string InactiveDate { get; set; }

        [Display(Name = "Comments")]
        [MaxLength(255, ErrorMessage = "The Comment cannot be longer than 255 characters")]
        public string Comment { get; set; }

        [Display(Name = "Parent Facility")]
        public string ParentName { get; set; }

        [Required]
        [MaxLength(100, ErrorMessage = "DBA cannot be more than 100 characters")]
        [Display(Name = "Doing Business As")]
        public string DbaName { get; set; }

        public AddressViewModel Address { get; set; }

        public List<DeaViewModel> Deas { get; set; }

        /// <summary>
        /// The pattern accepts an empty value or exactly ten digits, so both "123" and
        /// "12345678901" fail validation.
        /// </summary>
        [Display(Name = "NPI")]
        [RegularExpression(@"(^$)|(^\d{10}$)", ErrorMessage = "Invalid NPI")]
        public string Npi { get; set; }

        [MaxLength(20, ErrorMessage = "NCPDP cannot be more than 20 characters")]
        [Display(Name = "NCPDP")]
        public string Ncpdp { get; set; }

        public DeaModalViewModel WorkingDea { get; set; }
        public bool ContinueEditing { get; set; }
        public List<ContactSmallListItemViewModel> Contacts { get; set; }

        /// <summary>
        /// Links are built by plain concatenation, so baseUrl needs its trailing slash: "/app/"
        /// yields "/app/Home/Index".
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Pharmacies", Url = string.Format("{0}{1}/{2}", baseUrl, "Pharmacies", "Index") });
        }

        internal Pharmacy ToPharmacy()
        {
            // DbaName, Npi and Ncpdp are trimmed, and a null stays null through ?. while Comment
            // is copied as it is.
            var p = new Pharmacy
            {
                Id = Id,
                DbaName = DbaName?.Trim(),
                Npi = Npi?.Trim(),
                Ncpdp = Ncpdp?.Trim(),
                Active = Active,
                Comment = Comment
            };

            DateTime inactiveDate;
            // A blank or unparseable date leaves InactiveDate unassigned on the new Pharmacy.
            if (!string.IsNullOrWhiteSpace(InactiveDate) && DateTime.TryParse(InactiveDate, out inactiveDate))
            {
                p.InactiveDate = inactiveDate;
            }

            if (Address != null)
            {
                p.Address = Address.ToAddress();
            }

            if (Deas != null)
            {
                foreach (var dea in Deas)
                {
                    p.Deas.Add(dea.ToDea());
                }
            }

            if (PhoneNumbers != null)
            {
                foreach (var pn in PhoneNumbers)
                {
                    p.PhoneNumbers.Add(pn.ToPhoneNumber());
                }
            }

            // A ParentId of 0, the default when no parent was loaded or posted, leaves
            // ParentFacility unset. Otherwise only the Id is filled in, so the Facility refers to
            // the parent rather than copying it.
            if (ParentId > 0)
            {
                p.ParentFacility = new Facility
                {
                    Id = ParentId
                };
            }

            return p;
        }

        internal void AddContacts(List<Data.Common.Contacts.Contact> list)
        {
            // OrderByDescending on a bool puts first the contacts that have any ContactPharmacies
            // entry, for whichever pharmacy, with IsREMSAuthorizedRepresentative true. The sort is
            // stable, so each group keeps its incoming order. Results are appended to Contacts
            // without clearing it.
            list = list.OrderByDescending(c => c.ContactPharmacies.Any(cp => cp.IsREMSAuthorizedRepresentative == true)).ToList();

            foreach (Data.Common.Contacts.Contact c in list)
            {
                Contacts.Add(new ContactSmallListItemViewModel(c));
            }
        }
    }
}
