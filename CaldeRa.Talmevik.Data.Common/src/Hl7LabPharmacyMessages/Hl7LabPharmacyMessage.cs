/*
 * Entity storing a message's text in Content, with a required Recieved time and a Processed time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7LabPharmacyMessages
{
    public class Hl7LabPharmacyMessage
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public string Content { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Recieved { get; set; }


        /// <summary>
        /// Processed is non-nullable, so a row saved without a Processed value holds
        /// DateTime.MinValue.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime Processed { get; set; }
    }
}
