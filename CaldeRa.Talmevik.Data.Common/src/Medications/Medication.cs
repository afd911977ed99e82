/*
 * Entity for one packaged drug product. It holds the package code, strength, dosage form, names,
 * package text, marketing and certification dates and an Imported flag, plus creation and
 * modification stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Medications
{
    public class Medication : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        [MaxLength(20)]
        public string NdcPackageCode { get; set; }

        /// <summary>
        /// Strength, DosageForm, ProprietaryName and PackageDescription are required but have no
        /// length limit, unlike NdcPackageCode and LabelerName.
        /// </summary>
        [Required]
        public string Strength { get; set; }
        
        [Required]
        public string DosageForm { get; set; }

        [Required]
        public string ProprietaryName { get; set; }

        [Required]
        [MaxLength(100)]
        public string LabelerName { get; set; }

        [Required]
        public string PackageDescription { get; set; }

        /// <summary>
        /// The three date fields are non-nullable, so every product stores a value in each; a date
        /// that was never assigned is DateTime.MinValue.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime StartMarketingDate { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime EndMarketingDate { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime CertifiedThrough { get; set; }
        
        public Boolean Imported { get; set; }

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
