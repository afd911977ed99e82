/*
 * Maps an EmailAddress between the domain model and a form; the annotations require the address,
 * cap it at 100 characters and check its format.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;


namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class EmailAddressViewModel
    {

        public EmailAddressViewModel()
        {
        }
        /// <summary>
        /// Copies id and address as they are; unlike the DEA mapping, the address is not trimmed.
        /// </summary>
        public EmailAddressViewModel(EmailAddress emailAddress)
        {
            Id = emailAddress.Id;
            Address = emailAddress.Address;

        }
        public int Id { get; set; }


        [MaxLength(100, ErrorMessage = "Email Address cannot be more than 100 characters")]
        [Display(Name = "Email Address")]
        [Required(ErrorMessage = "The email address is required")]
        [EmailAddress(ErrorMessage ="Invalid Email Address")]
        public string Address { get; set; }


        /// <summary>
        /// Builds a new EmailAddress from Id and Address without further checks; validation is left
        /// to the annotations.
        /// </summary>
        public EmailAddress ToEmailAddress()
        {
            EmailAddress ea = new EmailAddress
            {
                Id = Id,
                Address = Address
            };
            return ea;
        }
    }
}
