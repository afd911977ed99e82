/*
 * Holds the registration form across its tabs. It stores names, a phone number, an email that must
 * match a fixed domain pattern, two option enums and the requested facilities. The model only
 * stores values; it has no mapping and an empty breadcrumb trail.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Home
{
    public class RegisterViewModel : BaseViewModel
    {
        public RegisterViewModel() : base()
        {

        }

        public int CurrentTab { get; set; }

        public int TabCount => 3;

        [Required]
        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        [Required]
        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }

        [Display(Name = "User Name")]
        public string RegisterUserId { get; set; }

        public PhoneNumberViewModel PhoneNumber { get; set; }

        /// <summary>
        /// The local part allows letters, digits and common symbols, and the address must end
        /// exactly with the domain in the pattern.
        /// </summary>
        [Required(ErrorMessage = "Email is required")]
        [RegularExpression("^[a-zA-Z0-9.!#$%&'*+/=?^_`{|}~-]+@va.example$", ErrorMessage = "Invalid va.example email address")]
        public string EmailAddress { get; set; }

        public bool RegistrationSubmitted { get; set; }

        public PrescriberOptionValue PrescriberOption { get; set; }
        /// <summary>
        /// String form of PrescriberOption for binding. Setting it parses ignoring case, so any
        /// casing of a member name matches, while an unknown or null value makes Enum.Parse throw.
        /// </summary>
        public string PrescriberOptionString
        {
            get { return PrescriberOption.ToString(); }
            set { PrescriberOption = (PrescriberOptionValue)System.Enum.Parse(typeof(PrescriberOptionValue), value, true); }
        }
        public RegisterOptionValue RegisterOption { get; set; }
        /// <summary>
        /// Same parsing rules as PrescriberOptionString, applied to RegisterOption.
        /// </summary>
        public string RegisterOptionString
        {
            get { return RegisterOption.ToString(); }
            set { RegisterOption = (RegisterOptionValue)System.Enum.Parse(typeof(RegisterOptionValue), value, true); }
        }

        public List<Facility> RequestedFacilities { get; set; }
        public List<int> RequestedFacilityIds { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }
    }
}
