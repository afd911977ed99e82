/*
 * Builds a compact contact summary: id, display name, a type label, whether the contact is a REMS
 * authorized representative for any pharmacy link, and a sentence naming the security keys held.
 */
using System.Linq;
using CaldeRa.Talmevik.Data.Common.Contacts;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{
    public class ContactSmallListItemViewModel
    {
        public ContactSmallListItemViewModel()
        {
        }

        public ContactSmallListItemViewModel(Contact contact)
        {
            this.Id = contact.Id;
            this.Name = contact.ContactName.ToString();

            if (contact.ContactType != null)
            {
                // For the Other type, the contact's free-text description is shown instead of the
                // lookup name.
                if (contact.ContactType.Value == Data.Common.Contacts.ContactTypeValue.Other)
                {
                    this.ContactType = contact.ContactTypeOtherDescription;
                }
                else
                {
                    this.ContactType = contact.ContactType.LookupName;
                }
            }

            this.IsREMSAuthorizedRepresentative = false;

            // ContactPharmacies must not be null, since Any throws on a null source. The flag
            // counts every link, including ones marked IsDeleted.
            if (contact.ContactPharmacies.Any(cp => cp.IsREMSAuthorizedRepresentative == true))
            {
                this.IsREMSAuthorizedRepresentative = true;
            }

            // Both keys give "The user has the PSOCLOZLOCK and YSCL AUTHORIZED security keys".
            // With neither key, KeysDescription stays null.
            string combinedkeys = "The user has the {0} security key{1}";

            if (contact.PharmacySecurityKeyPsoClozLock && contact.PharmacySecurityKeyYsclAuthorize)
            {
                this.KeysDescription = string.Format(combinedkeys, "PSOCLOZLOCK and YSCL AUTHORIZED", "s");
            }
            else if (contact.PharmacySecurityKeyPsoClozLock)
            {
                this.KeysDescription = string.Format(combinedkeys, "PSOCLOZLOCK", "");
            }
            else if (contact.PharmacySecurityKeyYsclAuthorize)
            {
                this.KeysDescription = string.Format(combinedkeys, "YSCL AUTHORIZED", "");
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }
        public string ContactType { get; set; }

        public string KeysDescription { get; set; }

        public bool IsREMSAuthorizedRepresentative { get; set; }
    }
}
