/*
 * Lookup for HL7 message status. It overrides name and description without renaming their columns
 * and exposes Id as an HL7MessageStatusValue.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Hl7Messages
{
    public class HL7MessageStatus : Lookup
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
        /// Not stored: reading casts Id to the enum, and writing stores the enum's number in Id.
        /// </summary>
        [NotMapped]
        public HL7MessageStatusValue Value
        {
            get { return (HL7MessageStatusValue)Id; }
            set { Id = (int)value; }
        }               
    }
}
