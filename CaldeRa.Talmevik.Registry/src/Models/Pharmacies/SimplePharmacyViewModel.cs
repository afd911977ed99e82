/*
 * Presents a pharmacy as a selectable item with its parent station as the name, its DBA name as
 * the description, and "Station" and "DBA Name" as column headers.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class SimplePharmacyViewModel : SelectableItem
    {
        public override string ItemNameHeader
        {
            get { return "Station"; }
        }

        public override string ItemDescriptionHeader
        {
            get { return "DBA Name"; }
        }

        public SimplePharmacyViewModel() { }

        public override string ToString()
        {
            // With ItemName "512A" and ItemDescription "Main", this returns "512A - Main".
            return $"{ItemName} - {ItemDescription}";
        }

        public SimplePharmacyViewModel(Pharmacy pharmacy)
        {
            // Without a parent facility, ItemName is not assigned here.
            if (pharmacy.ParentFacility != null)
            {
                ItemName = string.Format("{0}{1}", pharmacy.ParentFacility.StationNumber, pharmacy.ParentFacility.Suffix);
            }

            ItemDescription = pharmacy.DbaName;

            Id = pharmacy.Id;
        }
    }
}
