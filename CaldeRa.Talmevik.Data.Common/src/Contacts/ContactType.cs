/*
 * Contact-type lookup that maps its name and description to explicitly named columns and exposes
 * its Id as a ContactTypeValue.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Contacts
{
    public class ContactType : Lookup
    {
        [Column("LookupName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        [Column("Description")]
        public override string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }

        /// <summary>
        /// Not stored: Id 10 reads as Other, and setting Value to Physician sets Id to 4.
        /// </summary>
        [NotMapped]
        public ContactTypeValue Value
        {
            get { return (ContactTypeValue)Id; }
            set { Id = (int)value; }
        }        
    }
}
