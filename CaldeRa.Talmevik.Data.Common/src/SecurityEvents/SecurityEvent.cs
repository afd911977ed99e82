/*
 * Holds one logged security event, with its time, the acting and target users, an optional
 * facility, free-text details and a type lookup. It carries no creation or modification stamps;
 * Logged is its only time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.SecurityEvents
{
    public class SecurityEvent
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        [Column(TypeName = "datetime2")]
        public DateTime Logged { get; set; }
        public RegistryUser ActingUser { get; set; }
        /// <summary>
        /// Separate from ActingUser, so one user can be recorded acting on another; both may name
        /// the same user.
        /// </summary>
        public RegistryUser TargetUser { get; set; }
        public Facility Facility { get; set; }
        public string EventDetails { get; set; }
        
        public SecurityEventType SecurityEventType { get; set; }
    }
}
