/*
 * Gender lookup named in the GenderName column, with a GenderValue view of Id that reads by
 * casting and writes by storing the number back.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public class Gender : Lookup
    {
        [Column("GenderName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        [NotMapped]
        public GenderValue Value
        {
            get { return (GenderValue) Id; }
            set { Id = (int) value; }
        }        
    }
}
