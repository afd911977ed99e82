/*
 * Lookup for lockout status whose unmapped Value is its own auto-property, not converted from Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public class LockoutStatus : Lookup
    {
        [NotMapped]
        public LockoutStatusValue Value { get; set; }
    }
}
