/*
 * Holds the contact form state shared by the add, details and edit models. The parameterless
 * constructor prepares empty collections for a new form. The Contact constructor copies a
 * data-layer contact, wrapping its phone numbers, facilities and pharmacy links in view models.
 * ToContact maps the edited scalar fields back to a new Contact. The base breadcrumbs are Home and
 * Contacts, and each subclass calls the base before adding its own crumb.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Facilities;
using CaldeRa.Talmevik.Registry.Models.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactBaseViewModel: BaseViewModel
    {
        /// <summary>
        /// Lists start empty so views can enumerate them without null checks.
        /// </summary>
        public ContactBaseViewModel()
        {
            Facilities = new List<BasicFacilityViewModel>();
            Pharmacies = new List<BasicPharmacyViewModel>();  
            PhoneNumbers = new List<PhoneNumberViewModel>();
            EmailAddresses = new List<Data.Common.EmailAddresses.EmailAddress>();
            WorkingEmailAddress = new EmailAddressViewModel();
            NewPhoneNumber = new PhoneNumberViewModel();
            WorkingEmailAddress = new EmailAddressViewModel();
        }

        /// <summary>
        /// If contact is null nothing is assigned, so every list and NewPhoneNumber stay null,
        /// unlike the parameterless constructor. NewPhoneNumber is also left null when a contact is
        /// given.
        /// </summary>
        public ContactBaseViewModel(Contact contact)
        {
            if (contact != null)
            {
                this.Id = contact.Id;
                this.Active = contact.Active;
                // A model built from an existing contact starts with ContinueEditing set to true.
                this.ContinueEditing = true;
                this.PhoneNumbers = new List<PhoneNumberViewModel>();
                this.Facilities = new List<BasicFacilityViewModel>();
                this.Pharmacies = new List<BasicPharmacyViewModel>();
                this.WorkingEmailAddress = new EmailAddressViewModel();

                // ContactName is read without a check, so a contact must carry a name object or
                // this line throws.
                FirstName = contact.ContactName.First;
                MiddleName = contact.ContactName.Middle;
                LastName = contact.ContactName.Last;
                Comment = contact.Comments;
                ClozLock = contact.PharmacySecurityKeyPsoClozLock;
                YsclAuthorize = contact.PharmacySecurityKeyYsclAuthorize;
                OtherDescription = contact.ContactTypeOtherDescription;
                
                if (contact.EmailAddresses != null)
                {
                    // The model keeps the contact's own list reference, so adding to
                    // EmailAddresses also changes contact.EmailAddresses.
                    EmailAddresses = contact.EmailAddresses;
                }
                else
                {
                    EmailAddresses = new List<Data.Common.EmailAddresses.EmailAddress>();
                }

                // With no contact type, ContactType keeps the enum's default value and
                // ContactTypeDescription stays null.
                if (contact.ContactType != null)
                {
                    ContactType = contact.ContactType.Value;
                    ContactTypeDescription = contact.ContactType.LookupName;
                }

                if (contact.PhoneNumbers != null)
                {
                    foreach (Data.Common.PhoneNumbers.PhoneNumber phoneNumber in contact.PhoneNumbers)
                    {
                        this.PhoneNumbers.Add(new PhoneNumberViewModel(phoneNumber));
                    }
                }

                if (contact.Facilities != null)
                {
                    foreach (Data.Common.Facilities.Facility item in contact.Facilities)
                    {
                        this.Facilities.Add(new BasicFacilityViewModel(item));
                    }
                }

                if (contact.ContactPharmacies != null)
                {
                    foreach (Data.Common.Contacts.ContactPharmacy item in contact.ContactPharmacies)
                    {
                        // Pharmacy links marked IsDeleted are skipped. Each remaining link's
                        // Pharmacy is passed to BasicPharmacyViewModel as is.
                        if (!item.IsDeleted)
                        {
                            this.Pharmacies.Add(new BasicPharmacyViewModel(item.Pharmacy));
                        }
                    }
                }
            }
        }
        
        public int Id { get; set; }
        public bool Active { get; set; }
        public bool ContinueEditing { get; set; }
        public int DeleteContactFacId { get; set; }
        public int DeleteContactPharmId { get; set; }

        [Required]
        [Display(Name="First Name")]
        public string FirstName { get; set; }
        
        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }

        [Required]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Required]
        public ContactTypeValue ContactType { get; set; }

        [Display(Name = "Contact Type")]
        public string ContactTypeDescription { get; set; }
        
        public List<PhoneNumberViewModel> PhoneNumbers { get; set; }
        
        public List<Data.Common.EmailAddresses.EmailAddress> EmailAddresses { get; set; }

        public SelectList ContactTypes { get; set; }

        public PhoneNumberViewModel NewPhoneNumber { get; set; }

        public EmailAddressViewModel WorkingEmailAddress { get; set; }

        [Display(Name="Comments")]
        public string Comment { get; set; }

        [Display(Name="Other Description")]
        [StringLength(100, ErrorMessage = "The description cannot be longer than 100 characters.")]
        public string OtherDescription { get; set; }

        public List<BasicFacilityViewModel> Facilities { get; set; }
        public List<BasicPharmacyViewModel> Pharmacies { get; set; }

        [Display(Name="PSOLOCKCLOZ")]
        public bool ClozLock { get; set; }

        [Display(Name="YSCL AUTHORIZED")]
        public bool YsclAuthorize { get; set; }
        public int? REMSAuthorizedRepPharmacyId { get; set; }

        /// <summary>
        /// baseUrl is joined directly to the route, so it must end with a slash: "/app/" gives
        /// "/app/Home/Index".
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Contacts", Url = string.Format("{0}{1}/{2}", baseUrl, "Contacts", "Index") });
        }

        /// <summary>
        /// Only the scalar fields return. Names and comments are trimmed, but OtherDescription is
        /// not. The contact type becomes an object carrying just the enum's integer as Id.
        /// Facilities is an empty list, and phone numbers, email addresses and pharmacies are not
        /// carried back.
        /// </summary>
        public Contact ToContact()
        {
            Contact contact = new Contact
            {
                Id = this.Id,
                Active = this.Active,
                Facilities = new List<Data.Common.Facilities.Facility>(),
                ContactName = new Data.Common.PersonName { First = FirstName?.Trim(), Last = LastName?.Trim(), Middle = MiddleName?.Trim() },
                ContactType = new Data.Common.Contacts.ContactType { Id = (int)ContactType },
                Comments = Comment?.Trim(),
                PharmacySecurityKeyYsclAuthorize = YsclAuthorize,
                PharmacySecurityKeyPsoClozLock = ClozLock,
                ContactTypeOtherDescription = OtherDescription

            };
            return contact;
        }
    }
}
