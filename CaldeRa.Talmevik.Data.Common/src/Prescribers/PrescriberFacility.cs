/*
 * Join entity linking one Prescriber to one Facility with an Active flag. A prescriber can
 * therefore hold several facility links, and any of them can be marked inactive while the row
 * stays. Prescriber.Facilities holds these rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    public class PrescriberFacility
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public Facility Facility { get; set; }
        public bool Active { get; set; }
        
        public virtual Prescriber Prescriber { get; set; }
    }
}
