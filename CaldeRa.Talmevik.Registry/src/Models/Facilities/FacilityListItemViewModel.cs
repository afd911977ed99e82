/*
 * Turns a Facility into strings for one row of the facilities list. The parent, city and type each
 * stay null when the facility lacks that part.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Facilities;
namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class FacilityListItemViewModel
    {
        public int Id { get; set; }
        [Display(Name = "Station Name")]
        public string StationName { get; set; }
        [Display(Name = "Station Number")]
        public string StationNumber { get; set; }
        public string Suffix { get; set; }
        [Display(Name = "VISN")]
        public string Visn { get; set; }
        [Display(Name = "Type")]
        public string FacilityType { get; set; }
        public string Parent { get; set; }
        public string City { get; set; }

        public FacilityListItemViewModel()
        {

        }

        public FacilityListItemViewModel(Facility facility)
        {
            Id = facility.Id;
            if (facility.Parent != null)
            {
                // The row shows the parent's ShortName, while the edit form shows the parent's
                // StationName.
                Parent = facility.Parent.ShortName;
            }
            StationName = facility.StationName;
            // The number becomes plain text such as "512"; the suffix is kept separately in Suffix
            // rather than appended.
            StationNumber = facility.StationNumber.ToString();
            Suffix = facility.Suffix;
            Visn = facility.Visn;
            if (facility.Address != null)
            {
                City = facility.Address.City;
            }
            if (facility.FacilityType != null)
            {
                FacilityType = facility.FacilityType.LookupName;
            }
        }
    }


}
