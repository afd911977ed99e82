/*
 * Lookup for a contact preference; the unmapped Value casts Id to and from ContactPreferenceValue,
 * so setting Value changes Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    public class ContactPreference : Lookup
    {
        [NotMapped]
        public ContactPreferenceValue Value
        {
            get { return (ContactPreferenceValue) Id; }
            set { Id = (int) value; }
        }
    }
}
