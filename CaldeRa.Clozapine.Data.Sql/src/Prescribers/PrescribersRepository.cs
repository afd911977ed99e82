/*
 * Stores and edits prescriber records and their phone numbers, email addresses, DEA numbers and
 * facility links through an Entity Framework context that it shares with the ItemRepository base
 * class. Each edit first loads the prescriber with GetAttachedOriginal as a tracked graph, changes
 * that graph in place, and saves it through the base SaveChanges. Audit fields are stamped in UTC
 * with the context's current registry user. The two ReadPage overloads share the BaseQuery
 * property: the search overload fills it, the plain overload reads it through GetBaseListQuery,
 * and the search overload clears it afterwards. Duplicate NPI and DEA numbers are rejected before
 * anything is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Clozapine.Data.Sql.Prescribers
{
    public class PrescribersRepository : ItemRepository<Prescriber>, IPrescribersRepository
    {

        /// <summary>
        /// Construction only passes the context on to the base repository, which supplies the
        /// context and dbSet used by every method here.
        /// </summary>
        public PrescribersRepository(IRegistryContext ctx) : base(ctx)
        {

        }

        /// <summary>
        /// Page is 1-based. For page 3 and pageSize 20, 40 rows are skipped and 20 are taken.
        /// TotalResults counts the whole filtered query, not just the returned page.
        /// </summary>
        public override PagedListResult<Prescriber> ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            PagedListResult<Prescriber> returnResult = new PagedListResult<Prescriber>
            {
                Page = page,
                PageSize = pageSize
            };
            // This is the default list query with no filter, or the filtered query that the search
            // overload placed in BaseQuery before calling here.
            var all = GetBaseListQuery();
            returnResult.TotalResults = all.Count();

            //Sort by Name always
            if (sortDirection == ListSortDirection.Ascending)
            {
                // Last name is the main sort key and first name only breaks ties, so two
                // prescribers named Smith come back in first-name order.
                returnResult.List = all.OrderBy(p => p.PrescriberName.Last).ThenBy(p => p.PrescriberName.First).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            else
            {
                returnResult.List = all.OrderByDescending(p => p.PrescriberName.Last).ThenByDescending(p => p.PrescriberName.First).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// An NPI already held by another prescriber fails validation and is returned with nothing
        /// added. A blank NPI skips the check.
        /// </summary>
        public override async Task<ItemResult<Prescriber>> Create(Prescriber item)
        {
            ItemResult<Prescriber> returnResult = new ItemResult<Prescriber>();
            var valResult = await ValidateCreate(item);
            if (!valResult.Success)
            {
                returnResult.Message = valResult.Message;
                return returnResult;
            }
            // The creator is looked up as a context-tracked entity from the current user's Id,
            // rather than taken from anything supplied on the incoming item.
            item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.Created = DateTime.UtcNow;
            // The incoming item must carry a Credentials object. Only its Id is used, and the
            // tracked Credential with that Id replaces it so the save points to the existing row.
            // An Id with no row leaves Credentials null.
            item.Credentials = await context.Set<Credential>().FindAsync(item.Credentials.Id);
            // The entity returned by Add is the one saved and returned to the caller.
            item = dbSet.Add(item);
            returnResult = await SaveChanges(item);
            return returnResult;
        }
        /// <summary>
        /// Only the name parts, NPI, comments, credentials, registration date, REMS id and audit
        /// fields are copied onto the tracked original. Any other field on the incoming item is
        /// ignored.
        /// </summary>
        public override async Task<ItemResult<Prescriber>> Update(Prescriber item)
        {
            var returnResult = new ItemResult<Prescriber>();
            if (item == null)
            {
                returnResult.Message = "Invalid prescriber";
                return returnResult;
            }
            // GetAttachedOriginal returns null for an id of 0 or below and for an id that does not
            // exist, so both fail here.
            Prescriber original = await GetAttachedOriginal(item.Id);
            if (original == null)
            {
                returnResult.Message = "Invalid Prescriber";
                return returnResult;
            }
            // Validation compares against the stored original so that keeping the prescriber's own
            // NPI is not reported as a duplicate.
            var validateResult = await ValidateUpdate(original, item);
            if (!validateResult.Success)
            {
                returnResult.Message = validateResult.Message;
                return returnResult;
            }
            original.PrescriberName.First = item.PrescriberName.First;
            original.PrescriberName.Last = item.PrescriberName.Last;
            original.PrescriberName.Middle = item.PrescriberName.Middle;
            original.Npi = item.Npi;
            original.Comments = item.Comments;
            // A null Credentials keeps the stored credential rather than clearing it.
            if(item.Credentials != null)
            {
                original.Credentials = await context.Set<Credential>().FindAsync(item.Credentials.Id);
            }
            original.DateRegistered = item.DateRegistered;
            original.RemsId = item.RemsId;
            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            original.LastModified = DateTime.UtcNow;
            returnResult = await SaveChanges(original);
            return returnResult;
        }
    

        /// <summary>
        /// The filters are placed in the shared BaseQuery, and the plain ReadPage picks them up
        /// through GetBaseListQuery. BaseQuery is reset to null afterwards so later plain listings
        /// are unfiltered. When both search strings are blank, BaseQuery stays null and the full
        /// list is paged. The method awaits nothing and runs synchronously.
        /// </summary>
        public async Task<PagedListResult<Prescriber>> ReadPage(int page, int pageSize, string searchLast, string searchStation, ListSortDirection sortDir)
        {
            PagedListResult<Prescriber> returnResult = new PagedListResult<Prescriber>();
            if (!String.IsNullOrWhiteSpace(searchLast) || !String.IsNullOrWhiteSpace(searchStation))
            {
                
                // The includes repeat those of the default list query so that filtered pages carry
                // the same related data.
                BaseQuery = this.dbSet.AsNoTracking()
                    .Include(p => p.Deas)
                    .Include(p => p.Facilities)
                    .Include(p => p.Facilities.Select(f => f.Facility))
                    .Include(p => p.PhoneNumbers);

                if (!String.IsNullOrWhiteSpace(searchLast))
                {
                    // This is a substring match, so searching "mit" finds Smith and Whitman.
                    BaseQuery = BaseQuery.Where(p => p.PrescriberName.Last.Contains(searchLast));
                }
                if (!String.IsNullOrWhiteSpace(searchStation))
                {
                    // The station is matched exactly against station number followed by suffix. A
                    // facility with number "500" and suffix "A" matches only "500A", not "500".
                    BaseQuery = BaseQuery.Where(p => p.Facilities.Any(f => (f.Facility.StationNumber + f.Facility.Suffix) == searchStation));
                }
            }
            var result = this.ReadPage(page, pageSize, sortDir);
            this.BaseQuery = null;
            return result;

        }
        /// <summary>
        /// The prescriber must exist, and phoneNumber.PhoneNumberType must be non-null because its
        /// Id is read.
        /// </summary>
        public async Task<OperationResult> CreatePhoneNumber(int prescriberId, PhoneNumber phoneNumber)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }

            phoneNumber.Created = DateTime.UtcNow;
            phoneNumber.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            // The type is replaced by the tracked PhoneNumberType with the same Id so that the
            // save refers to the existing type row. Only the Id of the supplied type is used.
            phoneNumber.PhoneNumberType = context
                .PhoneNumberTypes
                .Find(phoneNumber.PhoneNumberType.Id);

            // Adding to the tracked prescriber's collection is what links the new row to that
            // prescriber when the prescriber is saved.
            prescriber.PhoneNumbers.Add(phoneNumber);

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The phone number has been added successfully";
            }


            return returnResult;
        }

        /// <summary>
        /// The phone number is looked up only among the prescriber's own loaded numbers. An Id that
        /// belongs to another prescriber therefore fails as "Invalid phone number Id".
        /// </summary>
        public async Task<OperationResult> UpdatePhoneNumber(int prescriberId, PhoneNumber phoneNumber)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            var original = prescriber.PhoneNumbers.FirstOrDefault(ph => ph.Id == phoneNumber.Id);
            if (original == null)
            {
                returnResult.Message = "Invalid phone number Id";
                return returnResult;
            }

            original.LastModified = DateTime.UtcNow;
            original.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            original.PhoneNumberType = context
                .PhoneNumberTypes
                .Find(phoneNumber.PhoneNumberType.Id);
            // Only type, number and extension are copied. Created data on the original is kept.
            original.Number = phoneNumber.Number;
            original.Extension = phoneNumber.Extension;

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The phone number has been edited successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// The query requires both the phone number Id and the owning prescriber Id to match. The
        /// save runs even when nothing was found, and the result is a success only when the save
        /// reports at least one row written, so a missing number keeps its failure message.
        /// </summary>
        public async Task<OperationResult> DeletePhoneNumber(int prescriberId, int phoneNumberId)
        {
            OperationResult returnResult = new OperationResult();
            var phoneNumberToDelete = context.Set<PhoneNumber>().FirstOrDefault(ph => ph.Id == phoneNumberId && ph.Prescriber.Id == prescriberId);
            if (phoneNumberToDelete == null)
            {
                returnResult.Message = "Invalid phone number Id";
            }
            else
            {
                context.Set<PhoneNumber>().Remove(phoneNumberToDelete);
            }

            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "The phone number has been deleted successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// The new address gets creation audit fields and is attached through the prescriber's
        /// collection. The address text is not checked for duplicates here.
        /// </summary>
        public async Task<OperationResult> CreateEmailAddress(int prescriberId, EmailAddress emailAddress)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }

            emailAddress.Created = DateTime.UtcNow;
            emailAddress.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);

            prescriber.EmailAddresses.Add(emailAddress);

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The email address has been added successfully";
            }

            return returnResult;
        }

        public async Task<OperationResult> UpdateEmailAddress(int prescriberId, EmailAddress emailAddress)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            // Like phone numbers, the email is searched only within this prescriber's loaded
            // addresses, so an Id from another prescriber is rejected.
            var original = prescriber.EmailAddresses.FirstOrDefault(em => em.Id == emailAddress.Id);
            if (original == null)
            {
                returnResult.Message = "Invalid email address Id";
                return returnResult;
            }

            original.LastModified = DateTime.UtcNow;
            original.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            original.Address = emailAddress.Address;

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The email address has been edited successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// This follows the same pattern as DeletePhoneNumber. The lookup is scoped to the
        /// prescriber, the save always runs, and success depends on the save writing rows.
        /// </summary>
        public async Task<OperationResult> DeleteEmailAddress(int prescriberId, int emailAddressId)
        {
            OperationResult returnResult = new OperationResult();
            var emailAddressToDelete = context.Set<EmailAddress>().FirstOrDefault(e => e.Id == emailAddressId && e.Prescriber.Id == prescriberId);
            if (emailAddressToDelete == null)
            {
                returnResult.Message = "Invalid email Id";
            }
            else
            {
                context.Set<EmailAddress>().Remove(emailAddressToDelete);
            }

            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "Email Address deleted successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// The match on the address is exact. Item is left null when no address matches, and the
        /// owning prescriber is included when one is found.
        /// </summary>
        public ItemResult<EmailAddress> GetEmailAddress(string emailAddress)
        {
            var result = new ItemResult<EmailAddress>();
            result.Item = context.Set<EmailAddress>()
                .Include(e => e.Prescriber)
                .FirstOrDefault(e => e.Address == emailAddress);
            return result;
        }

        /// <summary>
        /// The duplicate check spans every DEA in the set, not just this prescriber's, so a number
        /// held by any prescriber is refused.
        /// </summary>
        public async Task<OperationResult> CreateDea(int prescriberId, Dea dea)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            bool dupe = await context.Set<Dea>().AnyAsync(d => d.Number == dea.Number);
            if (dupe)
            {
                returnResult.Message = "This DEA Number is already in use";
                return returnResult;
            }

            dea.Created = DateTime.UtcNow;
            dea.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);

            // dea.Verification must be non-null. It is swapped for the tracked status with the
            // same Id before the DEA is attached through the prescriber.
            dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);

            prescriber.Deas.Add(dea);

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The DEA number has been added successfully";
            }


            return returnResult;
        }

        public async Task<OperationResult> UpdateDea(int prescriberId, Dea dea)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            // original is null when the DEA Id is not among this prescriber's DEAs. In that case
            // dupe stays false and the "Invalid dea Id" branch below handles it.
            var original = prescriber.Deas.FirstOrDefault(d => d.Id == dea.Id);
            // The database is queried only when the number actually changes. Saving a DEA with its
            // own unchanged number is therefore never reported as a duplicate.
            bool dupe = original != null && original.Number != dea.Number;
            if (dupe)
            {
                dupe = await context.Set<Dea>().AnyAsync(d => d.Number == dea.Number);
            }

            if (dupe)
            {
                returnResult.Message = "This DEA Number is already in use";
                return returnResult;
            }
            if (original == null)
            {
                returnResult.Message = "Invalid dea Id";
                return returnResult;
            }
            else
            {
                original.LastModified = DateTime.UtcNow;
                original.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                // The chained assignment puts the same tracked status on both the original and the
                // incoming dea object.
                original.Verification = dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);
                original.Expiration = dea.Expiration;
                original.Number = dea.Number;
                original.VerifiedOn = dea.VerifiedOn;
                original.Comment = dea.Comment;
            }
        

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The DEA number has been edited successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// A DEA is kept when any application's selected DEA has the same number, compared as
        /// strings. The save still runs in the "not found" and "in use" cases, and success depends
        /// only on rows being written.
        /// </summary>
        public async Task<OperationResult> DeleteDea(int prescriberId, int deaId)
        {
            OperationResult returnResult = new OperationResult();
            var deaToDelete = context.Set<Dea>().FirstOrDefault(d => d.Id == deaId && d.Prescriber.Id == prescriberId);
            var deaInUse = deaToDelete == null ? null : context.Applications.FirstOrDefault(d => d.SelectedDea.Number.ToString() == deaToDelete.Number.ToString());

            if (deaToDelete == null)
            {
                returnResult.Message = "Invalid DEA Id";
            }else if (deaInUse != null)
            {
                returnResult.Message = "Cannot delete DEA number because it is attached to an application.";
            }
            else
            {
                context.Set<Dea>().Remove(deaToDelete);
            }

            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "The DEA number has been deleted successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// The facility must exist, and a prescriber may be linked to a given facility only once.
        /// New links start as active.
        /// </summary>
        public async Task<OperationResult> AssociateFacility(int prescriberId, int facilityId)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            var facility = await context.Facilities.FindAsync(facilityId);
            if (facility == null)
            {
                returnResult.Message = "Invalid facility Id";
                return returnResult;
            }

            // This checks the links that GetAttachedOriginal already loaded for the prescriber,
            // not the database.
            if (prescriber.Facilities.Any(f => f.Facility.Id == facilityId))
            {
                returnResult.Message = "The prescriber is already associated with facility: " + facility.StationName;
                return returnResult;
            }

            PrescriberFacility pf = new PrescriberFacility {
                Facility = facility,
                Active = true,
                Prescriber = prescriber
            };
            prescriber.Facilities.Add(pf);

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The facility has been added to prescriber successfully";
            }


            return returnResult;
        }

        /// <summary>
        /// Facilities is searched with Find, so a facility Id that is not linked to this prescriber
        /// fails even if the facility itself exists.
        /// </summary>
        public async Task<OperationResult> DisassociateFacility(int prescriberId, int facilityId)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(prescriberId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            var facility = prescriber.Facilities.Find(f => f.Facility.Id == facilityId);
            if (facility == null)
            {
                returnResult.Message = "Invalid facility Id";
                return returnResult;
            }
            // The link is removed from the prescriber's collection and also marked deleted in its
            // own set, so the save deletes the link row rather than only detaching it from the
            // prescriber.
            prescriber.Facilities.Remove(facility);
            context.Set<PrescriberFacility>().Remove(facility);

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "The facility has been removed from the prescriber successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// Finds DEA numbers containing the given text that belong to some prescriber, sorted by
        /// number and paged on the same 1-based pattern as ReadPage.
        /// </summary>
        public async Task<PagedListResult<Dea>> ReadDea(int page, int pageSize, string dea)
        {
            var returnResult = new PagedListResult<Dea>();
            var all = context.Set<Dea>()
                .AsNoTracking()
                .Include(d => d.Prescriber)
                .Include(d => d.Prescriber.Facilities.Select(f => f.Facility))
                .Where(d => d.Number.Contains(dea) && d.Prescriber != null);
            returnResult.TotalResults = all.Count();
            // For page 2 and pageSize 10, DEAs 11 to 20 of the sorted matches are returned.
            returnResult.List = await all.OrderBy(d => d.Number).Skip(pageSize * (page - 1)).Take(pageSize).ToListAsync();
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// Unlike ReadDea, the DEA number must match exactly. The prescriber is returned untracked,
        /// with its facilities.
        /// </summary>
        public async Task<ItemResult<Prescriber>> Read(string dea)
        {
            var returnResult = new ItemResult<Prescriber>();
            var d = await context.Set<Dea>()
                .AsNoTracking()
                .Include(d2 => d2.Prescriber)
                .Include(d2 => d2.Prescriber.Facilities.Select(f => f.Facility))
                .FirstOrDefaultAsync(d2 => d2.Number == dea && d2.Prescriber != null);

            if (d == null)
            {
                returnResult.Message = "DEA Number not found";
                return returnResult;
            }

            returnResult.Item = d.Prescriber;
            // The query does not include the prescriber's DEAs. A stub DEA holding only the
            // matched Id and Number is added so the result shows which DEA was found.
            returnResult.Item.Deas.Add(new Dea() { Id = d.Id, Number= d.Number});
            returnResult.Success = true;

            return returnResult;
        }

        /// <summary>
        /// Returns the prescriber as a tracked entity with its audit users, DEAs and their
        /// verification, phone numbers and types, email addresses, facility links, credentials and
        /// REMS enrollments loaded. Every edit method relies on this so that changes to these
        /// collections are detected and saved.
        /// </summary>
        private async Task<Prescriber> GetAttachedOriginal(int id)
        {
            Prescriber attachedItem = null;
            // For an id of 0 or below, null is returned.
            if (id > 0)
            {
                attachedItem = await this.dbSet
                    .Include(f => f.CreatedBy)
                    .Include(f => f.LastModifiedBy)
                    .Include(f => f.Deas.Select(d => d.Verification))
                    .Include(f => f.PhoneNumbers.Select(ph => ph.PhoneNumberType))
                    .Include(f => f.EmailAddresses)
                    .Include(f => f.Facilities.Select(fa => fa.Facility))
                    .Include(f => f.Credentials)
                    .Include(f => f.RemsEnrollments)
                    .FirstOrDefaultAsync(f => f.Id == id);
            }
            return attachedItem;
        }

        /// <summary>
        /// The NPI is checked only when it is non-blank and different from the stored one. Changing
        /// "111" to "222" fails if another prescriber already holds "222". Blank NPIs are never
        /// checked, so several prescribers can share a blank NPI.
        /// </summary>
        private async Task<OperationResult> ValidateUpdate(Prescriber original, Prescriber item)
        {
            OperationResult returnResult = new OperationResult() { Success = true };
            
            if (!String.IsNullOrWhiteSpace(item.Npi) && original.Npi != item.Npi)
            {
                if (await dbSet.AnyAsync(f => f.Npi == item.Npi))
                {
                    returnResult.Message = "The NPI " + item.Npi + " is already in use";
                    returnResult.Success = false;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// This is the same rule as ValidateUpdate, but there is no original to compare with, so
        /// any existing row with the same non-blank NPI fails the create.
        /// </summary>
        private async Task<OperationResult> ValidateCreate(Prescriber item)
        {
            OperationResult returnResult = new OperationResult() { Success = true };
            if (!String.IsNullOrWhiteSpace(item.Npi))
            {
                if (await dbSet.AnyAsync(f => f.Npi == item.Npi))
                {
                    returnResult.Message = "This NPI is already in use";
                    returnResult.Success = false;
                }
            }
            return returnResult;

        }
        /// <summary>
        /// The base repository's sort key is the name's string form, while ReadPage here sorts on
        /// the last and first name fields directly.
        /// </summary>
        protected override Func<Prescriber, Object> SortKey => f => f.PrescriberName.ToString();

        /// <summary>
        /// This is set only while the search ReadPage runs. When it is not null, every listing
        /// built through GetBaseListQuery is filtered, which is why it must be cleared after each
        /// use.
        /// </summary>
        private IQueryable<Prescriber> BaseQuery { get; set; }

        /// <summary>
        /// Listings are untracked and include DEAs, facility links with their facilities, and phone
        /// numbers, but not email addresses or credentials.
        /// </summary>
        protected override IQueryable<Prescriber> GetBaseListQuery()
        {
            IQueryable<Prescriber> query;
            if (this.BaseQuery == null)
            {
                query = this.dbSet.AsNoTracking()
                .Include(p => p.Deas)
                .Include(p => p.Facilities)
                .Include(p => p.Facilities.Select(f => f.Facility))
                .Include(p => p.PhoneNumbers);
            }
            else
            {
                query = this.BaseQuery;
            }
            return query;
        }

        /// <summary>
        /// Loads the same related data as GetAttachedOriginal into an already-attached prescriber,
        /// one explicit load at a time. Each child's own reference is loaded after its collection,
        /// because the loop needs the collection filled first.
        /// </summary>
        protected override async Task LoadReferencesAsync(Prescriber item)
        {
            var entry = context.Entry(item);
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();

            await entry.Collection("Deas").LoadAsync();
            foreach (Dea d in item.Deas)
            {
                await context.Entry(d).Reference("Verification").LoadAsync();
            }

            await entry.Collection("PhoneNumbers").LoadAsync();
            foreach (PhoneNumber ph in item.PhoneNumbers)
            {
                await context.Entry(ph).Reference("PhoneNumberType").LoadAsync();
            }

            await entry.Collection("EmailAddresses").LoadAsync();

            await entry.Collection("Facilities").LoadAsync();
            foreach (PrescriberFacility f in item.Facilities)
            {
                await context.Entry(f).Reference("Facility").LoadAsync();
            }
      

            await entry.Reference("Credentials").LoadAsync();
        }


        /// <summary>
        /// This is the synchronous counterpart of LoadReferencesAsync. It loads the same references
        /// and collections except Credentials.
        /// </summary>
        protected override void LoadReferences(Prescriber item)
        {
            var entry = context.Entry(item);
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();

            entry.Collection("Deas").Load();
            foreach (Dea d in item.Deas)
            {
                context.Entry(d).Reference("Verification").Load();
            }

            entry.Collection("PhoneNumbers").Load();
            foreach (PhoneNumber ph in item.PhoneNumbers)
            {
                context.Entry(ph).Reference("PhoneNumberType").Load();
            }

            entry.Collection("EmailAddresses").Load();

            entry.Collection("Facilities").Load();
            foreach (PrescriberFacility f in item.Facilities)
            {
                context.Entry(f).Reference("Facility").Load();
            }

        }

        /// <summary>
        /// Only the Active flag of an existing link is changed. The link must already belong to the
        /// prescriber, or the call fails with "Invalid facility Id".
        /// </summary>
        public async Task<OperationResult> EditFacility(int parentId, int facilityId, bool facActive)
        {
            OperationResult returnResult = new OperationResult();
            var prescriber = await GetAttachedOriginal(parentId);
            if (prescriber == null)
            {
                returnResult.Message = "Invalid Prescriber Id";
                return returnResult;
            }
            var facility = prescriber.Facilities.Find(f => f.Facility.Id == facilityId);
            if (facility == null)
            {
                returnResult.Message = "Invalid facility Id";
                return returnResult;
            }
            facility.Active = facActive;

            returnResult = await SaveChanges(prescriber);
            if (returnResult.Success)
            {
                returnResult.Message = "Facility updated successfully";
            }
            return returnResult;

        }

        public async Task<ListResult<Prescriber>> GetAllFacilitysPrescribers(int facilityId)
        {
            var prescribersWithFacility = new ListResult<Prescriber>();
            // Prescribers linked to the facility are returned untracked, whether the link is
            // active or not, with no related data included.
            prescribersWithFacility.List = await dbSet.AsNoTracking().Where(p =>  p.Facilities.Any(f => f.Facility.Id == facilityId )).ToListAsync();
            return prescribersWithFacility;
        }

        /// <summary>
        /// The checks run in order and stop at the first table that references the prescriber:
        /// prescriptions, clozapine treatments, applications, then patient diagnoses through
        /// DiagnosedBy.
        /// </summary>
        public override async Task<bool> AnyDependents(int id)
        {
            bool returnVal = false;

            if (await context.Prescriptions.AnyAsync(p => p.Prescriber.Id == id))
            {
                returnVal = true;
            }
            else if (await context.ClozapineTreatments.AnyAsync(r => r.Prescriber.Id == id))
            {
                returnVal = true;
            }
            else if (await context.Applications.AnyAsync(a => a.Prescriber.Id == id))
            {
                returnVal = true;
            }
            else if (await context.PatientDiagnoses.AnyAsync(a => a.DiagnosedBy.Id == id))
            {
                returnVal = true;
            }

            return returnVal;
        }

    }
}
