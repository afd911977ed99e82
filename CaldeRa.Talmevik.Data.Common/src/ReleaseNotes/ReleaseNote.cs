/*
 * Holds one release note as an entity, with an optional name, required description and version
 * text, a release date and creation and modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.ReleaseNotes
{
    public class ReleaseNote : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public string ReleaseNoteName { get; set; }
        [Required]
        public string Description { get; set; }

        [Required]
        public string VersionNo { get; set; }

        /// <summary>
        /// A non-nullable DateTime always has a value, so Required cannot reject it; an unassigned
        /// ReleaseDate holds DateTime.MinValue and passes.
        /// </summary>
        [Required]
        public DateTime ReleaseDate { get; set; }
        
        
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
