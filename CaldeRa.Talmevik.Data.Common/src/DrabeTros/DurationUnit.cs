/*
 * Lookup row for a duration unit whose name maps to the UnitName column. Value exposes Id as a
 * DurationUnitValue, and setting Value overwrites Id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    public class DurationUnit : Lookup
    {
        [Column("UnitName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        [NotMapped]
        public DurationUnitValue Value
        {
            get { return (DurationUnitValue)this.Id; }
            set { this.Id = (int)value; }
        } 
    }
}
