/*
 * Holds what was taken from an HL7 message after parsing: its type and status, the facility,
 * prescriber and patient it concerns, and when it was received and processed.
 */
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7Messages
{
    public class HL7MessageParsed
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public HL7MessageType MessageType { get; set; }

        public Facility Facility { get; set; }

        public Prescriber Prescriber { get; set; }

        public Patient Patient { get; set; }

        public HL7MessageStatus HL7MessageStatus { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Recieved { get; set; }

        /// <summary>
        /// Not Required; if never set it stays DateTime.MinValue, which datetime2 can store.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime Processed { get; set; }
    }
}
