/*
 * Lookup for treatment rationale; the unmapped Value casts Id to and from TreatmentRationaleValue,
 * so setting Value changes Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public class TreatmentRationale : Lookup
    {
        [NotMapped]
        public TreatmentRationaleValue Value
        {
            get { return (TreatmentRationaleValue) Id; }
            set { Id = (int) value; }
        }
    }
}
