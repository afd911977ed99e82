/*
 * Feeds an AJAX prescriber picker. AddPrescribers appends one SimplePrescriberViewModel per
 * prescriber to the inherited List. Each item shows the first facility's station code under a
 * "Station" header and the prescriber's full name under a "Name" header.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Prescribers;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberSelectViewModel : Common.AjaxSelectViewModel
    {
        internal void AddPrescribers(List<Prescriber> list)
        {
            // A null list adds nothing, and repeated calls append.
            if (list != null)
                foreach (Prescriber item in list)
                {
                    List.Add(new SimplePrescriberViewModel(item));
                }
        }
    }

    public class SimplePrescriberViewModel : Common.SelectableItem
    {
        public override string ItemNameHeader
        {
            get { return "Station"; }
        }

        public override string ItemDescriptionHeader
        {
            get { return "Name"; }
        }

        public SimplePrescriberViewModel()
        {

        }

        public SimplePrescriberViewModel(Prescriber prescriber)
        {
            // Only the first facility is used. With no facilities, ItemName stays unset.
            if (prescriber.Facilities != null && prescriber.Facilities.Count > 0)
            {
                ItemName = $"{prescriber.Facilities[0].Facility.StationNumber}{prescriber.Facilities[0].Facility.Suffix}";
            }

            ItemDescription = prescriber.PrescriberName.ToString();
            Id = prescriber.Id;
        }
        
        public override string ToString()
        {
            // Returns the name, so the item prints as the prescriber's full name.
            return ItemDescription;
        }
    }
}
