/*
 * Holds a minimal facility summary for display: the id, a combined station code and the station
 * name, all copied from a Facility by the constructor.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Common;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Facilities;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class BasicFacilityViewModel
    {
        public BasicFacilityViewModel() { }

        public BasicFacilityViewModel(Facility facility)
        {
            Id = facility.Id;
            // The number and suffix are joined with no separator, so number 512 with suffix A
            // gives 512A, and a null suffix adds nothing.
            Station = $"{facility.StationNumber}{facility.Suffix}";
            FacilityName = facility.StationName;
        }
        
        public int Id { get; set; } 

        public string Station { get; set; }

        [Display(Name = "Facility Name")]
        public string FacilityName { get; set; }
    }
}
