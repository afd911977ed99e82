/*
 * Holds a person who uses the registry as an entity. It carries a required user name of at most
 * 100 characters, a required person name, roles, an Active flag, a status lookup, contact details
 * and an optional prescriber flag. Other entities point at it for their CreatedBy and
 * LastModifiedBy stamps, while its own stamps are plain strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Roles;

namespace CaldeRa.Talmevik.Data.Common.RegistryUsers
{
    /// <summary>
    /// Json.NET hands serialization of this type to RegistryUserConverter instead of its default
    /// member-by-member handling.
    /// </summary>
    [JsonConverter(typeof(RegistryUserConverter))]
    public class RegistryUser
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string SecId { get; set; }
        
        [Required]
        [MaxLength(100)]
        public string UserName { get; set; }
        
        [Required]
        public PersonName RegistryUserName { get; set; }

        public List<Role> Roles { get; set; }
        
        public bool Active { get; set; }

        public RegistryUserStatus RegistryUserStatus { get; set; }
        
        public PhoneNumber PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Nullable, so null means no answer recorded, which differs from false.
        /// </summary>
        public bool? IsPrescriber { get; set; }

        // Metadata Fields
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }
        /// <summary>
        /// Stored as text rather than RegistryUser references, unlike the stamps on the other
        /// entities.
        /// </summary>
        public string CreatedBy { get; set; }
        public string LastModifiedBy { get; set; }
    }
}
