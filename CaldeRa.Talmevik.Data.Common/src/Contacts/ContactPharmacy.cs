/*
 * Join entity that pairs a contact with a pharmacy through Contact_Id and Pharmacy_Id. It carries
 * per-link flags and both navigation properties.
 */
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using System;
namespace CaldeRa.Talmevik.Data.Common.Contacts
{
    public class ContactPharmacy
    {
        public virtual Int32 Contact_Id { get; set; }
        public virtual Int32 Pharmacy_Id { get; set; }
        /// <summary>
        /// Nullable, so a link can leave this flag unknown.
        /// </summary>
        public virtual Boolean? IsREMSAuthorizedRepresentative { get; set; }
        public virtual Boolean IsDeleted { get; set; }
        public virtual Contact Contact { get; set; }
        public virtual Pharmacy Pharmacy { get; set; }

    }
}
