/*
 * Holds one special condition for a patient, with a required patient, date and description and an
 * Active flag, plus creation and modification stamps. It is kept apart from the special-condition
 * flags and text stored on a DrabeTro application.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.SpecialConditions
{
    public class SpecialCondition : IStampable
    {
        /**
         * SpecialCondition is an association between a patient and a condition.
         */
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        
        [Required]
        public virtual Patient Patient { get; set; }
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime ConditionDate { get; set; }
        [Required]
        public string Description { get; set; }
        /// <summary>
        /// Clearing this marks the condition inactive while its row, date and description stay in
        /// place.
        /// </summary>
        public bool Active { get; set; }
        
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
