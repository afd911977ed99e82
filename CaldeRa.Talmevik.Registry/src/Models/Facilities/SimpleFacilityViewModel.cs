/*
 * Adapts a Facility to a SelectableItem. The name is the station number joined to its suffix, e.g.
 * 512A, and the description is the station name; ToString renders "512A - " followed by that name.
 */
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class SimpleFacilityViewModel : SelectableItem
    {
        public override string ItemNameHeader => "Station";
        public override string ItemDescriptionHeader => "Name";

        public SimpleFacilityViewModel() { }
        public override string ToString()
        {
            return $"{ItemName} - {ItemDescription}";
        }
        public SimpleFacilityViewModel(Facility facility)
        {
            ItemName = $"{facility.StationNumber}{facility.Suffix}";
            ItemDescription = facility.StationName;
            Id = facility.Id;
        }
    }
}
