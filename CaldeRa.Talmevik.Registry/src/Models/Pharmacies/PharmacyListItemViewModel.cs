/*
 * Flattens one pharmacy into a row for the pharmacy list, keeping its Id, DBA name, city and state
 * along with the parent facility's station and name.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Pharmacies;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacyListItemViewModel
    {

        public int Id { get; set; }
        public string Station { get; set; }

        [Display(Name = "Doing Business As")]
        public string DbaName { get; set; }
        public string Parent { get; set; }
        public string City { get; set; }
        public string State { get; set; }

        public PharmacyListItemViewModel() { }

        /// <summary>
        /// A null pharmacy yields an empty row, and a missing address or parent facility leaves
        /// those columns null.
        /// </summary>
        public PharmacyListItemViewModel(Pharmacy pharmacy)
        {
            if (pharmacy != null)
            {
                Id = pharmacy.Id;

                DbaName = pharmacy.DbaName;

                if (pharmacy.Address != null)
                {
                    City = pharmacy.Address.City;
                    State = pharmacy.Address.State;
                }

                if (pharmacy.ParentFacility != null)
                {
                    // Station joins StationNumber and Suffix with no separator, so 512 and "A"
                    // give "512A", and a null Suffix appends nothing.
                    Station = pharmacy.ParentFacility.StationNumber.ToString();
                    Station += pharmacy.ParentFacility.Suffix;
                    Parent = pharmacy.ParentFacility.StationName;
                }
            }
        }
    }
}
