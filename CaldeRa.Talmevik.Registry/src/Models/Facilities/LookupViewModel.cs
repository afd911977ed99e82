/*
 * Adapts a Lookup record to a SelectableItem by mapping its Id, LookupName and Description, with
 * the headers Name and Description.
 */
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Data.Common;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class LookupViewModel : SelectableItem
    {
        public override string ItemNameHeader => "Name";
        public override string ItemDescriptionHeader => "Description";

        public LookupViewModel() { }
        public LookupViewModel(Lookup lookup)
        { 
            Id = lookup.Id;
            ItemName = lookup.LookupName;
            ItemDescription = lookup.Description;
        }

    }
}
