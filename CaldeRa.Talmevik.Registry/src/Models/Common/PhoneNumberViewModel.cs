/*
 * Maps a PhoneNumber between the domain model and a form. Numbers may be typed with parentheses,
 * dashes, dots or spaces, as the Number pattern allows. ToPhoneNumber keeps only the digits, and
 * ToString formats ten digits back into "(555) 123-4567" style, adding the extension when present.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class PhoneNumberViewModel
    {
        public PhoneNumberViewModel()
        {
        }
        /// <summary>
        /// A null PhoneNumberType leaves the type at the enum's default value.
        /// </summary>
        public PhoneNumberViewModel(PhoneNumber phoneNumber)
        {
            Id = phoneNumber.Id;
            if (phoneNumber.PhoneNumberType != null)
            {
                PhoneNumberType = phoneNumber.PhoneNumberType.Value;
            }
            Number = phoneNumber.Number;
            if (phoneNumber.Extension != null)
            {
                Extension = phoneNumber.Extension;
            }
        }
        public int Id { get; set; }

        [Display(Name = "Type")]
        public PhoneNumberTypeValue PhoneNumberType { get; set; }

        /// <summary>
        /// Accepts ten digits in 3-3-4 groups, such as "(555) 123-4567", "555.123.4567" or
        /// "5551234567".
        /// </summary>
        [Required(ErrorMessage = "Number is required")]
        [RegularExpression(@"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "Invalid phone number")]
        public string Number { get; set; }

        [MaxLength(20, ErrorMessage = "Extension cannot be more than 20 characters")]
        [RegularExpression("^[0-9]*$", ErrorMessage = "Extension must be numeric")]
        public string Extension { get; set; }

        public PhoneNumber ToPhoneNumber()
        {
            PhoneNumber p = new PhoneNumber
            {
                Id = Id,
                Extension = this.Extension,
                PhoneNumberType = new PhoneNumberType
                {
                    Value = PhoneNumberType
                }
            };
            // Strips every non-digit, so "(555) 123-4567" is stored as "5551234567"; a blank
            // Number leaves p.Number unset.
            if (!string.IsNullOrWhiteSpace(Number))
            {
                p.Number = "";
                foreach (Char c in Number)
                {
                    p.Number += Char.IsDigit(c) ? c.ToString() : null;
                }
            }
            return (p);
        }

        /// <summary>
        /// Cuts Number at fixed positions, so it expects ten unbroken digits: "5551234567" becomes
        /// "(555) 123-4567", or "(555) 123-4567 x12" with extension "12".
        /// </summary>
        public override string ToString()
        {
            string s = "";
            string p1 = Number.Substring(0, 3);
            string p2 = Number.Substring(3, 3);
            string p3 = Number.Substring(6, 4);
            if (string.IsNullOrWhiteSpace(Extension))
            {
                s = $"({p1}) {p2}-{p3}";
            }
            else
            {
                s = $"({p1}) {p2}-{p3} x{Extension}";
            }
            return s;
        }
    }
}
