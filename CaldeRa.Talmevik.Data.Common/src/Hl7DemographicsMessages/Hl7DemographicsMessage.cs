using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7DemographicsMessages
{
    /// <summary>
    /// A representation of an inbound demographics message
    /// </summary>
    public class Hl7DemographicsMessage
    {
        /// <summary>
        /// Store-generated identity; it stays 0 until the message is saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// The actual text content of the message
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// The timestamp of when the message was recieved
        /// </summary>
        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Recieved { get; set; }

        /// <summary>
        /// The timestamp of when the message was received and/or parsed
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime Processed { get; set; }
    }
}
