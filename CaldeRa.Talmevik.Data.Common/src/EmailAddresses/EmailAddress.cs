/*
 * Entity for an email address of up to 100 characters, owned through optional navigation
 * properties by a prescriber or a contact. It also carries creation and modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.EmailAddresses
{
    public class EmailAddress : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        public string Address { get; set; }

        /// <summary>
        /// Both owner references are optional, and nothing here stops both or neither from being
        /// set. Marking them virtual lets Entity Framework load them lazily through a proxy.
        /// </summary>
        public virtual Prescriber Prescriber { get; set; }

        public virtual Contact Contact { get; set; }
        
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }
    }
}
