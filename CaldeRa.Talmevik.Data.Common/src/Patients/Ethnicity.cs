/*
 * Ethnicity lookup named in the EthnicityName column. Patient stores ethnicity as a string, not as
 * this type.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public class Ethnicity : Lookup
    {
        [Column("EthnicityName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
