/*
 * Override code lookup stored in the OverrideName column, with an Active flag and an
 * OverrideCodeValue view of Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.OverrideCodes
{
    public class OverrideCode : Lookup
    {
        [Column("OverrideName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        public bool Active { get; set; }

        /// <summary>
        /// Not stored; it reads and writes Id directly.
        /// </summary>
        [NotMapped]
        public OverrideCodeValue Value
        {
            get { return (OverrideCodeValue)Id; }
            set { Id = (int)value; }
        }
    }
}
