using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    /// <summary>
    /// Value casts to and from Id, so each enum number must equal the Id of its row.
    /// </summary>
    public class Credential : Lookup
    {
        /**
         * Representation of a medical doctor credential that can associated
         * with a prescriber.
         *
         * Examples include:
         *      MD - Medical Doctor
         *      ANP - Nurse Practitioner, Adult option
         *      FNP - Nurse Practitioner, Family option
         *      APRN - Advanced Practice Registered Nurse
         *      PA - Physicians Assistant
         *      DO - Doctor of Osteopathy
         */
        [Column("CredentialName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }
        /// <summary>
        /// The Description override adds no attribute, so it keeps the inherited column mapping.
        /// </summary>
        public override string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }

        [NotMapped]
        public CredentialValue Value{
            get { return (CredentialValue) Id;}
            set { Id = (int) value;}
        }

    }

}
