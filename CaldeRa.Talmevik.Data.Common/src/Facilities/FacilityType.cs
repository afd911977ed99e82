/*
 * Lookup row for a facility category whose name maps to the FacilityTypeName column.
 * NamePlusDescription joins the name and the inherited Description as "name - description" for
 * display.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace CaldeRa.Talmevik.Data.Common.Facilities
{
    public class FacilityType : Lookup
    {
        [Column("FacilityTypeName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        public string NamePlusDescription
        {
            get
            {
                return String.Format("{0} - {1}", this.LookupName, this.Description);
            }
        }
    }
}
