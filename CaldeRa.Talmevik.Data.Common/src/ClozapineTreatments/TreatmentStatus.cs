/*
 * Lookup for treatment status; the unmapped Value casts Id to and from TreatmentStatusValue, so
 * assigning Active sets Id to that enum's number.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public class TreatmentStatus : Lookup
    {
        [NotMapped]
        public TreatmentStatusValue Value
        {
            get { return (TreatmentStatusValue) Id; }
            set { Id = (int) value; }
        }

        /// <summary>
        /// Override only renames the column to TreatmentStatusName; reads and writes pass straight
        /// through to the base property.
        /// </summary>
        [Column("TreatmentStatusName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
