using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    /// <summary>
    /// Value is not stored.
    /// </summary>
    public class ContactPreference : Lookup
    {
        /// <summary>
        /// Not mapped, so this value is held only in memory.
        /// </summary>
        [NotMapped]
        public ContactPreferenceValue Value { get; set; }
    }
}
