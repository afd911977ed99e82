/*
 * Stores the content of a received HL7 message with its receive and process times and a
 * database-generated key.
 */
using NLog;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7Messages
{
    public class Hl7MessageDump
    {        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public string Content { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Recieved { get; set; }

        /// <summary>
        /// Left as DateTime.MinValue until set, a value datetime2 can hold.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime Processed { get; set; }
    }
}
