/*
 * Shared form model for the prescriber add, edit and details pages. The entity constructor
 * flattens a Prescriber and its DEAs, facilities, phone numbers and email addresses into view
 * lists. ToPrescriber maps the edited scalar fields back into a new Prescriber and does not carry
 * the child lists. The DEA, facility, phone and email modals each get a working object.
 * Breadcrumbs start with Home and Prescribers, and subclasses append their own page entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberBaseViewModel : BaseViewModel
    {
        public PrescriberBaseViewModel()
        {
            // The parameterless constructor leaves every list empty and every working object
            // blank, and it points the DEA modal at the Prescribers controller.
            Facilities = new List<PrescriberFacilityViewModel>();
            Deas = new List<DeaViewModel>();
            PhoneNumbers = new List<PhoneNumberViewModel>();
            EmailAddresses = new List<EmailAddress>();
            NewPhoneNumber = new PhoneNumberViewModel();
            WorkingEmailAddress = new EmailAddressViewModel();
            WorkingDea = new DeaModalViewModel{ControllerName = "Prescribers"};
            WorkingFacility = new PrescriberFacilityViewModel();
        }

        public PrescriberBaseViewModel(Prescriber prescriber)
        {
            // A null prescriber leaves every list and working object null, unlike the
            // parameterless constructor.
            if (prescriber != null)
            {
                NewPhoneNumber = new PhoneNumberViewModel();
                WorkingEmailAddress = new EmailAddressViewModel();
                WorkingDea = new DeaModalViewModel{ControllerName = "Prescribers"};
                WorkingFacility = new PrescriberFacilityViewModel();
                
                Id = prescriber.Id;
                // Null-conditional access leaves all three name parts null when the prescriber has
                // no name object.
                LastName = prescriber.PrescriberName?.Last;
                MiddleName = prescriber.PrescriberName?.Middle;
                FirstName = prescriber.PrescriberName?.First;
                Npi = prescriber.Npi;
                RemsId = prescriber.RemsId;
                Comments = prescriber.Comments;

                if (prescriber.Credentials != null)
                {
                    CredentialDescription = prescriber.Credentials.Description;
                    Credential = prescriber.Credentials.Value;
                }
                // DateTime.MinValue counts as no registration date and leaves DateRegistered null.
                // Any other date is formatted with the current culture's short pattern, which
                // ToPrescriber parses back with DateTime.TryParse.
                if (prescriber.DateRegistered != DateTime.MinValue)
                {
                    DateRegistered = prescriber.DateRegistered.ToShortDateString();
                }
                Facilities = new List<PrescriberFacilityViewModel>();
                Deas = new List<DeaViewModel>();
                PhoneNumbers = new List<PhoneNumberViewModel>();
                if (prescriber.Deas != null)
                    foreach (Dea dea in prescriber.Deas)
                    {
                        DeaViewModel tempDea = new DeaViewModel(dea);
                        // Each DEA row gets the prescriber's last name from LastName, so this loop
                        // must run after LastName is assigned above.
                        tempDea.LastName = LastName;
                        Deas.Add(tempDea);
                    }
                if (prescriber.Facilities != null)
                    foreach (PrescriberFacility preFac in prescriber.Facilities)
                    {
                       Facilities.Add(new PrescriberFacilityViewModel(preFac));
                    }
                if (prescriber.PhoneNumbers != null)
                    foreach (Data.Common.PhoneNumbers.PhoneNumber phone in prescriber.PhoneNumbers)
                {
                    PhoneNumbers.Add(new PhoneNumberViewModel(phone));
                }
                // The entity's email list is assigned by reference rather than copied, so changes
                // to it are visible through both objects.
                if (prescriber.EmailAddresses != null) EmailAddresses = prescriber.EmailAddresses;
                else EmailAddresses = new List<EmailAddress>();

                // Links the working DEA to this prescriber's id and last name.
                WorkingDea.ParentId = prescriber.Id;
                WorkingDea.LastName = LastName;

            }

        }

        public int Id { get; set; }

        [Required]
        [Display(Name = "First Name")]
        public string FirstName { get; set; }
        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }
        [Required]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }
        [Display(Name = "NPI")]
        [RegularExpression(@"(^$)|(^\d{10}$)", ErrorMessage = "Invalid NPI")]
        public string Npi { get; set; }
        public CredentialValue Credential { get; set; }
        [Display(Name = "Credentials")]
        public string CredentialDescription { get; set; }
        [Display(Name = "REMS ID")]
        public string RemsId { get; set; }
        [Display(Name = "Date Registered")]
        public string DateRegistered { get; set; }
        public bool Active { get; set; }
        public string Comments { get; set; }

        public List<PrescriberFacilityViewModel> Facilities { get; set; }
        public List<DeaViewModel> Deas { get; set; }
        public List<PhoneNumberViewModel> PhoneNumbers { get; set; }
        public List<EmailAddress> EmailAddresses { get; set; }

        public PhoneNumberViewModel NewPhoneNumber { get; set; }
        public EmailAddressViewModel WorkingEmailAddress { get; set; }

        public DeaModalViewModel WorkingDea { get; set; }
        public PrescriberFacilityViewModel WorkingFacility { get; set; }


        public bool ContinueEditing { get; set; }

        public SelectList PhoneNumberTypes { get; set; }

        public SelectList Credentials { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            // Each URL is baseUrl + controller + "/" + action, so "/app/" gives "/app/Home/Index".
            // baseUrl must therefore end with a slash.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Prescribers", Url = string.Format("{0}{1}/{2}", baseUrl, "Prescribers", "Index") });
        }

        public Prescriber ToPrescriber()
        {
            Prescriber tempPrescriber = new Prescriber
            {
                Id = Id,
                Comments = Comments?.Trim(),
                Npi = Npi?.Trim(),
                RemsId = RemsId?.Trim()
            };
            // A zero credential, the enum's default, leaves Credentials null. Otherwise only the
            // id is set, from the enum's numeric value.
            if (Credential != 0)
            {
                tempPrescriber.Credentials = new Credential(){Id = (int)Credential};
            }
            // An empty or unparseable date leaves DateRegistered at its default instead of
            // throwing.
            if (DateTime.TryParse(DateRegistered, out DateTime tempDateTime))
            {
                tempPrescriber.DateRegistered = tempDateTime;
            }


            // Name parts are trimmed, and null inputs stay null.
            tempPrescriber.PrescriberName = new Data.Common.PersonName()
            {
                First = FirstName?.Trim(),
                Last = LastName?.Trim(),
                Middle = MiddleName?.Trim()
            };

            return tempPrescriber;
        }
    }
}
