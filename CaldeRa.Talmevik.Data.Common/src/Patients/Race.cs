/*
 * Race lookup named in the RaceName column; Patient keeps race as a plain string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public class Race : Lookup
    {
        [Column("RaceName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
