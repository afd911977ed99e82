/*
 * Holds one comment made on a DrabeTro application as an entity, with required text, the owning
 * application and creation and modification stamps. The owning DrabeTro lists these rows in its
 * Comments collection.
 */
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    public class DrabeTroComment : IStampable
    {
        /**
         * Records comments a person made during the approval process.
         */
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        
        [Required]
        public string Comment { get; set; }
        
        /// <summary>
        /// Not marked Required, so validation alone does not force a comment to belong to an
        /// application.
        /// </summary>
        public virtual DrabeTro Application { get; set; }
        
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
