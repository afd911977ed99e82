using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.SystemAdministrators
{
    /// <summary>
    /// This row alone marks a user as an administrator. Deleting the row removes the role without
    /// touching the user.
    /// </summary>
    public class SystemAdministrator : IStampable
    {
        /**
         * An association between the domain and a registry user to mark the
         * registry user as a system administrator.
         */
        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        
        /// <summary>
        /// Required, so an administrator row can never exist without its user.
        /// </summary>
        [Required]
        public RegistryUser User { get; set; }
        
        // Metadata Fields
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
