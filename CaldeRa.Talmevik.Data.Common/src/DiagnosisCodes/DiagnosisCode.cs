/*
 * Entity for one diagnosis code and its description within a CodeSet. It carries creation and
 * modification stamps and a display string that joins the code and the description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.DiagnosisCodes
{
    public class DiagnosisCode : IStampable
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// CodeSet carries no [Required], so a code may be saved without a set.
        /// </summary>
        public CodeSet CodeSet { get; set; }
        
        public string Code { get; set; }

        public string Description { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }

        /// <summary>
        /// Helper method to return the Code and Description as one field
        /// </summary>
        [NotMapped]
        public string CodeAndDescription
        {
            get
            {
                // string.Format renders null as an empty string, so Code "A1" with a null
                // Description gives "A1 - ".
                return string.Format("{0} - {1}", this.Code, this.Description);
            }
        }
    }
}
