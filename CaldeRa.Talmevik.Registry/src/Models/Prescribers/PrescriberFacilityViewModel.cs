/*
 * Extends the basic facility view with the prescriber-facility link id and its active flag. The
 * entity constructor passes the linked facility to the base constructor, and ActiveDescription
 * shows the flag as "Active" or "Inactive".
 */
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Registry.Models.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberFacilityViewModel : BasicFacilityViewModel
    {
        public int PrescriberFacilityId { get; set; }
        public bool Active { get; set; }
        public string ActiveDescription
        {
            get { return Active ? "Active" : "Inactive"; }
        }

        public PrescriberFacilityViewModel()
        {
            
        }

        public PrescriberFacilityViewModel(PrescriberFacility preFac) : base(preFac.Facility)
        {
            PrescriberFacilityId = preFac.Id;
            Active = preFac.Active;
        }
    }
}
