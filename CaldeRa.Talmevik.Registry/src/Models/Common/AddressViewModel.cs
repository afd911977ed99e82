using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class AddressViewModel
    {
        [Required]
        [Display(Name="Address Line 1")]
        public string Line1 { get; set; }
        
        [Display(Name = "Address Line 2")]
        public string Line2 { get; set; }
                
        [Required]
        public string City { get; set; }
                
        [Required]
        public string State { get; set; }
        
        [Required]
        [Display(Name = "Zip Code")]
        [RegularExpression("^\\d{5}(-\\d{4})?$", ErrorMessage = "Invalid Zip Code Format")]
        public string ZipCode { get; set; }

        public AddressViewModel() { }

        /// <summary>
        /// A null address gives the same empty model as the parameterless constructor.
        /// </summary>
        public AddressViewModel(Data.Common.Address address)
        {
            if (address != null)
            {
                Line1 = address.Line1;
                Line2 = address.Line2;
                City = address.City;
                State = address.State;
                ZipCode = address.ZipCode;
            }
        }

        public Data.Common.Address ToAddress()
        {
            Data.Common.Address address = new Data.Common.Address
            {
                Line1 = this.Line1?.Trim(),
                Line2 = this.Line2?.Trim(),
                City = this.City?.Trim(),
                State = this.State?.Trim(),
                ZipCode = this.ZipCode?.Trim()
            };
            // This check reads the untrimmed ZipCode, so a value padded with spaces is not nine
            // characters long and keeps its trimmed copy unchanged.
            if (!string.IsNullOrWhiteSpace(this.ZipCode))
            {
                // A bare nine-character ZIP gets a hyphen after the fifth character: "123456789"
                // becomes "12345-6789". Five-digit and already hyphenated values keep the trimmed
                // copy.
                if (this.ZipCode.Length == 9)
                {
                    address.ZipCode = string.Format("{0}-{1}", this.ZipCode.Substring(0, 5), this.ZipCode.Substring(5, 4));
                }

            }
            return address;
        }
    }
}
