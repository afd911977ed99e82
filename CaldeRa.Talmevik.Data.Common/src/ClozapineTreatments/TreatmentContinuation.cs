/*
 * Lookup for treatment continuation; the unmapped Value casts Id to and from
 * TreatmentContinuationValue, so setting Value changes Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public class TreatmentContinuation : Lookup
    {
        [NotMapped]
        public TreatmentContinuationValue Value
        {
            get { return (TreatmentContinuationValue) Id; }
            set { Id = (int) value; }
        }
    }
}
