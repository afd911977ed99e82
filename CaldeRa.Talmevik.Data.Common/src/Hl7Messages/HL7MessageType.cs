/*
 * Lookup for HL7 message types, with the base name and description and a typed Hl7MessageTypeValue
 * view of Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7Messages
{
    public class HL7MessageType : Lookup
    {
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        public override string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }

        /// <summary>
        /// Not stored. An Id with no matching member still casts without error and yields an
        /// unnamed enum value.
        /// </summary>
        [NotMapped]
        public Hl7MessageTypeValue Value
        {
            get { return (Hl7MessageTypeValue)Id; }
            set { Id = (int)value; }
        }               
    }
}
