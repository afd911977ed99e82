/*
 * Brand lookup whose inherited name is stored in the BrandName column rather than under the base
 * mapping.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Brands
{
    public class Brand : Lookup
    {
        [Column("BrandName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
    }
}
