/*
 * Stores and edits contact records through Entity Framework, along with their phone numbers, email
 * addresses, facility links and pharmacy links. Most edit methods first load a tracked contact and
 * its related data through GetAttachedOriginal, change that graph in place, and then pass the
 * contact to the base SaveChanges. Outcomes come back as OperationResult or ItemResult messages.
 * Lookup entities such as contact types, phone number types and the current registry user are
 * fetched from the context before saving, so the saved graph points at rows that already exist.
 * Paged listing shares the baseQuery property with GetBaseListQuery: the search overload of
 * ReadPage fills it, calls the base paging overload, and then clears it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Data.Entity;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.Contacts
{
    /// <summary>
    /// Repository for Contact built on the generic ItemRepository. The overrides below tell the
    /// base class which related data to load, how to resolve lookups, which query to list from and
    /// how to sort.
    /// </summary>
    public class ContactsRepository : ItemRepository<Contact>, IContactsRepository
    {
        /// <summary>
        /// The context goes to the base class, which supplies the context and dbSet members used
        /// throughout this class.
        /// </summary>
        public ContactsRepository(IRegistryContext ctx) : base(ctx) { }
        /// <summary>
        /// Loads every related record of an already tracked contact, one load per navigation. Each
        /// collection must be loaded before the loop that walks it, because a phone's type and a
        /// pharmacy link's pharmacy are loaded per element. The pharmacy must also be loaded before
        /// its ParentFacility can be.
        /// </summary>
        protected override void LoadReferences(Contact item)
        {
            var entry = context.Entry(item);
            entry.Reference(p => p.CreatedBy).Load();
            entry.Reference(p => p.LastModifiedBy).Load();
            entry.Collection(p => p.PhoneNumbers).Load();
            foreach (var phoneNum in item.PhoneNumbers) context.Entry(phoneNum).Reference(p => p.PhoneNumberType).Load();
            entry.Collection(p => p.Facilities).Load();
            entry.Reference(p => p.ContactType).Load();
            entry.Collection(p => p.EmailAddresses).Load();
            entry.Collection(p => p.ContactPharmacies).Load();
            foreach (var contactPharm in item.ContactPharmacies)
            {
                context.Entry(contactPharm).Reference(p => p.Pharmacy).Load();
                context.Entry(contactPharm.Pharmacy).Reference(p => p.ParentFacility).Load();
            }
        }
        /// <summary>
        /// Async twin of LoadReferences that loads the same navigations. Only the order differs,
        /// and that is fine because each per-element loop still runs after the collection it walks.
        /// </summary>
        protected override async Task LoadReferencesAsync(Contact item)
        {
            var entry = context.Entry(item);
            await entry.Reference(p => p.CreatedBy).LoadAsync();
            await entry.Reference(p => p.LastModifiedBy).LoadAsync();
            await entry.Collection(p => p.PhoneNumbers).LoadAsync();
            foreach (var phoneNum in item.PhoneNumbers)
                await context.Entry(phoneNum).Reference(p => p.PhoneNumberType).LoadAsync();
            await entry.Collection(p => p.Facilities).LoadAsync();
            await entry.Collection(p => p.ContactPharmacies).LoadAsync();
            foreach (var contactPharm in item.ContactPharmacies)
            {
                await context.Entry(contactPharm).Reference(p => p.Pharmacy).LoadAsync();
                await context.Entry(contactPharm.Pharmacy).Reference(p => p.ParentFacility).LoadAsync();
            }
            await entry.Reference(p => p.ContactType).LoadAsync();
            await entry.Collection(p => p.EmailAddresses).LoadAsync();
        }
        /// <summary>
        /// Replaces the contact type on the incoming contact with the instance the context finds by
        /// id, so a save refers to the existing type row. A null type stays null. An id that is not
        /// found makes FindAsync return null, which clears the type.
        /// </summary>
        protected async override Task ResolveLookups(Contact item)
        {
            if (item.ContactType != null)
                item.ContactType = await context.Set<ContactType>().FindAsync(item.ContactType.Id);
        }

        /// <summary>
        /// Stamps the creator and the UTC creation time from the context's current user, swaps in
        /// the stored contact type by id, adds the contact to the set and saves. item.ContactType
        /// must be non-null, since its Id is read directly.
        /// </summary>
        public override async Task<ItemResult<Contact>> Create(Contact item)
        {
            var returnResult = new ItemResult<Contact>(); 
 
            item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.Created = System.DateTime.UtcNow;
            item.ContactType = await context.ContactTypes.FindAsync(item.ContactType.Id);
            // dbSet.Add returns the entity it added, and that instance is what SaveChanges
            // receives.
            item = dbSet.Add(item);
            return await SaveChanges(item);
        }  
 
        /// <summary>
        /// Copies the editable fields from the incoming contact onto the tracked original instead
        /// of attaching the incoming object, so only these fields and the audit stamps change.
        /// Phone numbers, emails, facilities and pharmacy links are not touched here; the methods
        /// below edit them. The method returns a failed result with a message when the item is
        /// null, has an unknown id or fails ValidateUpdate.
        /// </summary>
        public override async Task<ItemResult<Contact>> Update(Contact item)
        {
            var returnResult = new ItemResult<Contact>();

            if (item == null)
            {
                returnResult.Message = "Invalid Contact";
                return returnResult;
            }
            var original = await GetAttachedOriginal(item.Id);
            if (original == null)
            {
                returnResult.Message = "Invalid Contact";
                return returnResult;
            }
            var validationResult = await ValidateUpdate(original, item);
            if (!validationResult.Success)
            {
                returnResult.Message = validationResult.Message;
                return returnResult;
            }
            // item.ContactType and item.ContactName must be non-null here. The type is fetched
            // again by id so the original points at a tracked row.
            original.ContactType = await context.Set<ContactType>().FindAsync(item.ContactType.Id);
            original.ContactName.First = item.ContactName.First;
            original.ContactName.Last = item.ContactName.Last;
            original.ContactName.Middle = item.ContactName.Middle;
            original.Comments = item.Comments;
            original.ContactTypeOtherDescription = item.ContactTypeOtherDescription;
            original.PharmacySecurityKeyPsoClozLock = item.PharmacySecurityKeyPsoClozLock;
            original.PharmacySecurityKeyYsclAuthorize = item.PharmacySecurityKeyYsclAuthorize;
            // The modifier is the context's current user, looked up as a tracked RegistryUser so
            // the link saves as a reference and not as a new user.
            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            original.LastModified = System.DateTime.UtcNow;
            returnResult = await SaveChanges(original);
            return returnResult;
        }

        /// <summary>
        /// Lists one page of contacts filtered by any non-blank search terms, which combine with
        /// AND. When all three terms are blank, baseQuery stays null and GetBaseListQuery supplies
        /// the default query. The filtered query includes the last modifier but not email
        /// addresses, unlike the default query.
        /// </summary>
        public async Task<PagedListResult<Contact>> ReadPage(int page, int pageSize, string searchLast, string searchStation, string searchContactType, ListSortDirection sortDir)
        {
            var returnResult = new PagedListResult<Contact>();
            // Any single non-blank term switches to a filtered query. Each non-blank term below
            // then adds one Where clause.
            if (!string.IsNullOrWhiteSpace(searchLast) || !string.IsNullOrWhiteSpace(searchStation) || !string.IsNullOrWhiteSpace(searchContactType))
            {
                //If search used include a filter 
                baseQuery = dbSet.AsNoTracking()
                   .Include(p => p.ContactType)
                   .Include(p => p.PhoneNumbers)
                   .Include(p => p.PhoneNumbers.Select(ph => ph.PhoneNumberType))
                   .Include(p => p.Facilities)
                   .Include(p => p.LastModifiedBy);

                if (!string.IsNullOrWhiteSpace(searchLast))
                {
                    // Substring match on last name: for example "son" matches a last name of
                    // "Johnson".
                    baseQuery = baseQuery.Where(p => p.ContactName.Last.Contains(searchLast));
                }
                if (!string.IsNullOrWhiteSpace(searchStation))
                {
                    var stationNum = 0;
                    // A numeric term matches station numbers and any other term matches city text.
                    // For example, "512" parses to 512 and keeps contacts with a facility whose
                    // StationNumber is 512, while "North" fails to parse and keeps contacts with a
                    // facility whose address city contains "North".
                    if (int.TryParse(searchStation, out stationNum))
                        baseQuery = baseQuery.Where(p => p.Facilities.Any(f => f.StationNumber == stationNum));
                    else  
                        baseQuery = baseQuery.Where(p => p.Facilities.Any(f => f.Address.City.Contains(searchStation)));
                }
                if (!string.IsNullOrWhiteSpace(searchContactType))
                {
                    // Matches on the type's description text, not on its id.
                    baseQuery = baseQuery.Where(p => p.ContactType.Description.Contains(searchContactType));
                }
               
            };
            // The base overload is called while the filter is set. GetBaseListQuery returns
            // baseQuery whenever it is non-null, so clearing it afterwards sends later listings
            // back to the default query.
            var result = ReadPage(page, pageSize, sortDir);
            baseQuery = null;
            return result;
        }
        
        /// <summary>
        /// Listings are ordered by last name.
        /// </summary>
        protected override System.Func<Contact, object> SortKey => s => s.ContactName.Last;
        /// <summary>
        /// Holds the filtered query from the point ReadPage sets it until it clears it; null means
        /// no search filter is active.
        /// </summary>
        private IQueryable<Contact> baseQuery { get; set; }
        /// <summary>
        /// Default list query: untracked contacts with their contact type, phone numbers and phone
        /// types, facilities and email addresses. A search replaces it with baseQuery while
        /// baseQuery is set.
        /// </summary>
        protected override IQueryable<Contact> GetBaseListQuery()
        {
            return baseQuery == null ? dbSet.AsNoTracking()
                    .Include(p => p.ContactType)
                    .Include(p => p.PhoneNumbers)
                    .Include(p => p.PhoneNumbers.Select(ph => ph.PhoneNumberType))
                    .Include(p => p.Facilities)
                    .Include(p => p.EmailAddresses) :
                    baseQuery;
        }

        /// <summary>
        /// Links an existing facility to a contact. It fails with a message when the contact or
        /// facility id is unknown or when the link already exists, so the loaded collection never
        /// holds the same facility twice. The success message is set only when the save succeeds;
        /// otherwise the result from SaveChanges is returned as it is.
        /// </summary>
        public async Task<OperationResult> AssociateFacility(int contactId, int facilityId)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if(contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            var fac = await context.Facilities.FindAsync(facilityId);
            if (fac == null)
            {
                returnResult.Message = "Invalid facility Id";
                return returnResult;
            }
            if(contact.Facilities.Any(f => f.Id == facilityId))
            {
                returnResult.Message = "Facility is already associated with this contact";
                return returnResult;
            }
            contact.Facilities.Add(fac);
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Facility added to contact successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Looks for the facility only among the contact's loaded facilities. A facility that
        /// exists but is not linked to this contact is therefore reported as an invalid id.
        /// </summary>
        public async Task<OperationResult> DisassociateFacility(int contactId, int facilityId)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid contact Id";
                return returnResult;
            }
            var fac = contact.Facilities.Find(f => f.Id == facilityId);
            if (fac == null)
            {
                returnResult.Message = "Invalid facility Id";
                return returnResult;
            }
            contact.Facilities.Remove(fac);
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Facility removed from contact successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// A contact's facility link has no Active flag, so active links the facility and inactive
        /// unlinks it.
        /// </summary>
        public async Task<OperationResult> EditFacility(int contactId, int facilityId, bool facActive)
        {
            return facActive ? await AssociateFacility(contactId, facilityId) : await DisassociateFacility(contactId, facilityId);
        }

        /// <summary>
        /// Loads a tracked contact with the related data the edit methods change, so SaveChanges
        /// picks up edits made to it. Ids of zero or below return null without a query, and an
        /// unknown id also returns null.
        /// </summary>
        private async Task<Contact> GetAttachedOriginal(int id)
        {
            Contact ctx = null;
            if(id > 0)
                ctx = await dbSet.Include(p => p.ContactType)
                    .Include(p => p.CreatedBy)
                    .Include(p => p.PhoneNumbers)
                    .Include(p => p.EmailAddresses)
                    .Include(p => p.ContactPharmacies.Select(cp => cp.Pharmacy))
                    .Include(p => p.Facilities)
                    .Include(f => f.PhoneNumbers.Select(ph => ph.PhoneNumberType))
                    .Include(p => p.LastModifiedBy)
                    .FirstOrDefaultAsync(f => f.Id == id);
            return ctx;
        }

        /// <summary>
        /// Checks for a name clash with another contact before Update saves. The database check
        /// runs only when the condition below holds; otherwise the result stays successful. The id
        /// filter keeps a contact from clashing with itself.
        /// </summary>
        private async Task<OperationResult> ValidateUpdate(Contact original, Contact item)
        {
            var returnResult = new OperationResult{Success = true };

            if (original.ContactName.Last != item.ContactName.Last && original.ContactName.First != item.ContactName.First)
            {
                // Matches on first and last name together, with exact equality.
                if (await dbSet.AnyAsync(c => c.ContactName.Last == item.ContactName.Last && c.ContactName.First == item.ContactName.First && c.Id != item.Id))
                {
                    returnResult.Message = "A Contact with this Name already exists";
                    returnResult.Success = false;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Duplicate-name check for new contacts. It runs only when both first and last name are
        /// non-blank, and it compares trimmed names ignoring case, so " smith " and "Smith" clash.
        /// </summary>
        private async Task<OperationResult> ValidateCreate(Contact item)
        {
            var returnResult = new OperationResult { Success = true };

            if (!string.IsNullOrWhiteSpace(item.ContactName.Last) && !string.IsNullOrWhiteSpace(item.ContactName.First))
            {
                if (await dbSet.AnyAsync(c => string.Equals(c.ContactName.Last.Trim(), item.ContactName.Last.Trim(), System.StringComparison.OrdinalIgnoreCase)
                && string.Equals(c.ContactName.First.Trim(), item.ContactName.First.Trim(), System.StringComparison.OrdinalIgnoreCase)))
                {
                    returnResult.Message = "A Contact with this Name already exists.  Hit 'Cancel' to Exit or 'Save' to Continue";
                    returnResult.Success = false;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Adds a new email address to a contact and stamps it with the current user and the UTC
        /// creation time. Only the contact id is checked; the address is stored as given.
        /// </summary>
        public async Task<OperationResult> CreateEmailAddress(int contactId, EmailAddress emailAddress)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            emailAddress.Created = System.DateTime.UtcNow;
            emailAddress.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            contact.EmailAddresses.Add(emailAddress);
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Email address added successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Changes only the address text and the audit stamps of an email that belongs to the given
        /// contact. An email id that belongs to another contact is not in the loaded collection and
        /// is reported as invalid.
        /// </summary>
        public async Task<OperationResult> UpdateEmailAddress(int contactId, EmailAddress emailAddress)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            var email = contact.EmailAddresses.
                FirstOrDefault(em => em.Id == emailAddress.Id);
            if (email == null)
            {
                returnResult.Message = "Invalid email address Id";
                return returnResult;
            }
            email.LastModified = System.DateTime.UtcNow;
            email.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            email.Address = emailAddress.Address;
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Email address edited successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Deletes an email only if it belongs to the given contact, matching both ids in one
        /// query.
        /// </summary>
        public async Task<OperationResult> DeleteEmailAddress(int contactId, int emailAddressId)
        {
            var returnResult = new OperationResult();

            var email = context.Set<EmailAddress>().FirstOrDefault(e => e.Id == emailAddressId && e.Contact.Id == contactId);
            if (email == null)
            {
                returnResult.Message = "Invalid email Id";
            }
            else
            {
                context.Set<EmailAddress>().Remove(email);
            }
            // Success is set only when the save reports rows written. A not-found id normally
            // leaves Success false with the not-found message in place.
            if(await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "Email Address deleted successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Looks up an email by its exact address and includes its contact. Item is null when
        /// nothing matches, and this method does not set Success.
        /// </summary>
        public ItemResult<EmailAddress> GetEmailAddress(string emailAddress)
        {
            var returnResult = new ItemResult<EmailAddress>();
            returnResult.Item = context.Set<EmailAddress>().Include(e => e.Contact).FirstOrDefault(e => e.Address == emailAddress);
            return returnResult;
        }

        /// <summary>
        /// Works like CreateEmailAddress, but also swaps in the stored phone number type by id.
        /// phoneNumber.PhoneNumberType must be non-null.
        /// </summary>
        public async Task<OperationResult> CreatePhoneNumber(int contactId, PhoneNumber phoneNumber)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            phoneNumber.Created = System.DateTime.UtcNow;
            phoneNumber.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            phoneNumber.PhoneNumberType = context.PhoneNumberTypes.Find(phoneNumber.PhoneNumberType.Id);
            contact.PhoneNumbers.Add(phoneNumber);
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Phone number added successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Copies the number, extension and type onto the contact's own phone record and stamps the
        /// modifier and the time. A phone id that is not on this contact is reported as invalid.
        /// </summary>
        public async Task<OperationResult> UpdatePhoneNumber(int contactId, PhoneNumber phoneNumber)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            var phone = contact.PhoneNumbers.
                FirstOrDefault(ph => ph.Id == phoneNumber.Id);
            if (phone == null)
            {
                returnResult.Message = "Invalid phone number Id";
                return returnResult;
            }
            phone.LastModified = System.DateTime.UtcNow;
            phone.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            phone.PhoneNumberType = context.PhoneNumberTypes.Find(phoneNumber.PhoneNumberType.Id);
            phone.Number = phoneNumber.Number;
            phone.Extension = phoneNumber.Extension;
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Phone number edited successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Same pattern as DeleteEmailAddress: both ids must match, and Success is set only when
        /// the save writes rows.
        /// </summary>
        public async Task<OperationResult> DeletePhoneNumber(int contactId, int phoneNumberId)
        {
            var returnResult = new OperationResult();
            var phone = context.Set<PhoneNumber>().FirstOrDefault(ph => ph.Id == phoneNumberId && ph.Contact.Id == contactId);
            if (phone == null)
            {
                returnResult.Message = "Invalid phone number Id";
            }
            else
            {
                context.Set<PhoneNumber>().Remove(phone);
            }
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "Phone number deleted successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// Lists the contacts linked to a pharmacy through ContactPharmacies, untracked and with
        /// their contact type. With isDeleted false, the default, it returns active links; with
        /// true it returns soft-deleted ones. A null isREMSAuthorizedRepresentative ignores the
        /// representative flag, while a value keeps only links that carry that flag. A contact
        /// matches when any one of its links meets every condition.
        /// </summary>
        public async Task<ListResult<Contact>> ReadPharmacy(int pharmacyId, bool isDeleted = false, bool? isREMSAuthorizedRepresentative = null)
        {
            var returnResult = new ListResult<Contact>();
            if(isREMSAuthorizedRepresentative != null)
            {
                returnResult.List = await dbSet.AsNoTracking().Include(c => c.ContactType)
                .Where(c => c.ContactPharmacies.Any(p => p.Pharmacy_Id == pharmacyId 
                    && p.IsREMSAuthorizedRepresentative == isREMSAuthorizedRepresentative.Value
                    && p.IsDeleted == isDeleted)).ToListAsync();
            }
            else
            {
                returnResult.List = await dbSet.AsNoTracking().Include(c => c.ContactType)
                .Where(c => c.ContactPharmacies.Any(p => p.Pharmacy_Id == pharmacyId && p.IsDeleted == isDeleted)).ToListAsync();
            }
            if (returnResult.List != null)
            {
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "No items";
            }
            return returnResult;
        }
        /// <summary>
        /// Links a contact to a pharmacy in one of three ways. A soft-deleted link is revived with
        /// IsDeleted false and the given representative flag. An active link is rejected with a
        /// message. Otherwise a new ContactPharmacy row is added. Links are matched on both ids in
        /// the contact's loaded collection, so this method never adds a second row for the same
        /// pair.
        /// </summary>
        public async Task<OperationResult> AssociatePharmacy(int contactId, int pharmacyId, bool isREMSAuthorizedRepresentative = false)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid Contact Id";
                return returnResult;
            }
            var pharm = await context.Pharmacies.FindAsync(pharmacyId);
            if (pharm == null)
            {
                returnResult.Message = "Invalid pharmacy Id";
                return returnResult;
            }
            //Item alread exists in database
            if (contact.ContactPharmacies.Any(cp => cp.Pharmacy_Id == pharmacyId && cp.Contact_Id == contactId && cp.IsDeleted))
            {
                // FirstOrDefault cannot return null here, because the Any check above tested the
                // same condition.
                var contactPharm = contact.ContactPharmacies.FirstOrDefault(cp => cp.Pharmacy_Id == pharmacyId && cp.Contact_Id == contactId && cp.IsDeleted);
                contactPharm.IsDeleted = false;
                contactPharm.IsREMSAuthorizedRepresentative = isREMSAuthorizedRepresentative;
                returnResult = await SaveChanges(contact);
                if (returnResult.Success)
                {
                    returnResult.Message = "Pharmacy added to contact successfully";
                }
            }
            else if (contact.ContactPharmacies.Any(cp => cp.Pharmacy_Id == pharmacyId && cp.Contact_Id == contactId && !cp.IsDeleted))
            {
                returnResult.Success = false;
                returnResult.Message = "Pharmacy is already associated with this contact";
                return returnResult;
            }
            else
            {
                // The foreign key ids are set directly, and the Pharmacy navigation is left unset.
                contact.ContactPharmacies.Add(new ContactPharmacy
                {
                    Contact_Id = contactId,
                    Pharmacy_Id = pharmacyId,
                    IsREMSAuthorizedRepresentative = isREMSAuthorizedRepresentative,
                    IsDeleted = false
                });
                returnResult = await SaveChanges(contact);
                if (returnResult.Success)
                {
                    returnResult.Message = "Pharmacy added to contact successfully";
                }
            }
            return returnResult;
        }
        /// <summary>
        /// Soft-deletes the link by setting IsDeleted and keeps the row, so AssociatePharmacy can
        /// revive it later. Find takes the first link with both ids, whether or not it is already
        /// deleted.
        /// </summary>
        public async Task<OperationResult> DisassociatePharmacy(int contactId, int pharmacyId)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid contact Id";
                return returnResult;
            }
            var contactPharm = contact.ContactPharmacies.Find(cp => cp.Pharmacy_Id == pharmacyId && cp.Contact_Id == contactId);
            if (contactPharm == null)
            {
                returnResult.Message = "Invalid pharmacy Id";
                return returnResult;
            }
            contactPharm.IsDeleted = true;
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "Pharmacy removed from contact successfully";
            }
            return returnResult;
        }
        /// <summary>
        /// Clears only the representative flag and leaves the pharmacy linked. The link is found
        /// the same way as in DisassociatePharmacy, deleted or not.
        /// </summary>
        public async Task<OperationResult> DisassociateREMSAuthorizedRepresentative(int contactId, int pharmacyId)
        {
            var returnResult = new OperationResult();
            var contact = await GetAttachedOriginal(contactId);
            if (contact == null)
            {
                returnResult.Message = "Invalid contact Id";
                return returnResult;
            }
            var contactPharm = contact.ContactPharmacies.Find(cp => cp.Pharmacy_Id == pharmacyId && cp.Contact_Id == contactId);
            if (contactPharm == null)
            {
                returnResult.Message = "Invalid pharmacy Id";
                return returnResult;
            }
            contactPharm.IsREMSAuthorizedRepresentative = false;
            returnResult = await SaveChanges(contact);
            if (returnResult.Success)
            {
                returnResult.Message = "REMS Authorized Representative removed successfully";
            }
            return returnResult;
        }
    }
}
