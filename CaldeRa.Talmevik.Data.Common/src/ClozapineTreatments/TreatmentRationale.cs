using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    /// <summary>
    /// Value is not stored.
    /// </summary>
    public class TreatmentRationale : Lookup
    {
        /// <summary>
        /// Not mapped, so this value is held only in memory.
        /// </summary>
        [NotMapped]
        public TreatmentRationaleValue Value { get; set; }
    }
}
