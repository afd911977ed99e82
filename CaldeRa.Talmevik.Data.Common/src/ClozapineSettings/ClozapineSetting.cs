/*
 * Stores one named setting value, optionally tied to a facility, with audit stamps. The name comes
 * from the ClozapineSettingName lookup, whose Id doubles as a ClozapineSettingNameValue.
 */
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineSettings
{
    public class ClozapineSetting : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public ClozapineSettingName SettingName { get; set; }

        /// <summary>
        /// A string for every setting name, so callers interpret it themselves; it may be null.
        /// </summary>
        public string SettingValue { get; set; }

        /// <summary>
        /// Not Required, so a setting can exist without a facility.
        /// </summary>
        public Facility Facility { get; set; }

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
