/*
 * Stores, lists and edits pharmacy records through Entity Framework, together with each pharmacy's
 * DEA registrations and phone numbers. Listing goes through GetBaseListQuery, which the search
 * overload of ReadPage swaps out by setting baseQuery and then clears after paging, so the two
 * ReadPage calls share that field and a search must finish before another listing starts on the
 * same instance. Create and Update validate the input, replace related entities with tracked
 * instances looked up by Id, stamp audit fields from the context's current user and save through
 * the base SaveChanges. The DEA and phone number operations load the tracked pharmacy with its
 * children, change the child, and save the parent, while the deletes remove the child directly
 * from its set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.Pharmacies
{
    public class PharmaciesRepository : ItemRepository<Pharmacy>, IPharmaciesRepository
    {
        public PharmaciesRepository(IRegistryContext ctx)
            : base(ctx)
        {
        }

        /// <summary>
        /// Null except during a search; while it is set, GetBaseListQuery returns it instead of the
        /// default query.
        /// </summary>
        private IQueryable<Pharmacy> baseQuery { get; set; }

        /// <summary>
        /// Orders by the parent facility's station number only; the ReadPage override below does
        /// its own sorting by station number and then suffix.
        /// </summary>
        protected override Func<Pharmacy, object> SortKey => f => f.ParentFacility.StationNumber;

        /// <summary>
        /// Pages are 1-based: page 1 skips nothing, and page 3 with a pageSize of 20 skips 40 rows
        /// and returns rows 41 to 60.
        /// </summary>
        public override PagedListResult<Pharmacy> ReadPage(
            int page, int pageSize, ListSortDirection sortDirection)
        {
            var returnResult = new PagedListResult<Pharmacy>();
            returnResult.Page = page;
            returnResult.PageSize = pageSize;

            var list = GetBaseListQuery();
            // Counted before Skip and Take, so this is the number of all matching rows, not the
            // size of the returned page.
            returnResult.TotalResults = list.Count();

            // Only Ascending sorts upward; any other value, including Descending, falls to the
            // default branch.
            switch (sortDirection)
            {
                case ListSortDirection.Ascending:
                    returnResult.List =
                        list
                            .OrderBy(ph => ph.ParentFacility.StationNumber)
                            .ThenBy(ph => ph.ParentFacility.Suffix)
                            .Skip(pageSize * (page - 1))
                            .Take(pageSize)
                            .ToList();
                    break;

                default:
                    returnResult.List =
                        list
                            .OrderByDescending(ph => ph.ParentFacility.StationNumber)
                            .ThenByDescending(ph => ph.ParentFacility.Suffix)
                            .Skip(pageSize * (page - 1))
                            .Take(pageSize)
                            .ToList();
                    break;
            }

            // Set even when the page is empty, for example when the page number is past the last
            // page.
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// The default query is untracked, so the returned pharmacies cannot be edited and saved
        /// directly. It eagerly loads the facility, the DEAs and each DEA's verification status,
        /// whereas a search query set in baseQuery includes only the facility.
        /// </summary>
        protected override IQueryable<Pharmacy> GetBaseListQuery()
        {
            return
                baseQuery ??
                dbSet
                    .AsNoTracking()
                    .Include(f => f.ParentFacility)
                    .Include(f => f.Deas)
                    .Include(f => f.Deas.Select(d => d.Verification));
        }


        /// <summary>
        /// Loads each navigation explicitly on a tracked item, including the phone numbers and each
        /// phone number's type. The synchronous LoadReferences below does not load phone numbers.
        /// </summary>
        protected override async Task LoadReferencesAsync(Pharmacy item)
        {
            var entry = context.Entry(item);
            await entry.Reference("ParentFacility").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
            await entry.Collection("PhoneNumbers").LoadAsync();
            // Runs after the collection load so that every phone number is present before its type
            // is loaded.
            foreach (var pn in item.PhoneNumbers)
            {
                await context.Entry(pn).Reference("PhoneNumberType").LoadAsync();
            }

            await entry.Collection("Deas").LoadAsync();
            foreach (var d in item.Deas)
            {
                await context.Entry(d).Reference("Verification").LoadAsync();
            }
        }

        protected override void LoadReferences(Pharmacy item)
        {
            var entry = context.Entry(item);
            entry.Reference("ParentFacility").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
            entry.Collection("Deas").Load();
            foreach (var d in item.Deas)
            {
                context.Entry(d).Reference("Verification").Load();
            }
        }

        /// <summary>
        /// ValidateCreate always succeeds, so in practice the else branch always runs and no DBA
        /// name check is made on create.
        /// </summary>
        public override async Task<ItemResult<Pharmacy>> Create(Pharmacy item)
        {
            var returnResult = new ItemResult<Pharmacy>();

            var validationResult = await ValidateCreate(item);

            if (!validationResult.Success)
            {
                returnResult.Message = validationResult.Message;
            }
            else
            {
                // Replaces the incoming facility with the tracked one of the same Id so that Add
                // does not insert it as a new facility. A missing facility, an Id of 0 or an Id
                // not found in the database all leave ParentFacility null.
                item.ParentFacility =
                    item.ParentFacility?.Id > 0
                        ? await context.Set<Facility>().FindAsync(item.ParentFacility.Id)
                        : null;

                item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                item.Created = DateTime.UtcNow;
                // Add returns the entity that is now tracked, and that instance is the one passed
                // to SaveChanges.
                item = dbSet.Add(item);
                returnResult = await SaveChanges(item);
            }

            return returnResult;
        }

        /// <summary>
        /// Copies the editable scalar and address fields from item onto the tracked original, so
        /// only those fields change. DEAs and phone numbers are not touched here, and item.Address
        /// must be non-null.
        /// </summary>
        public override async Task<ItemResult<Pharmacy>> Update(Pharmacy item)
        {
            var returnResult = new ItemResult<Pharmacy>();

            var original = await GetAttachedOriginal(item);

            if (original == null)
            {
                returnResult.Message = "Invalid Pharmacy";
            }
            else
            {
                var validationResult = await ValidateUpdate(original, item);

                if (!validationResult.Success)
                {
                    returnResult.Message = validationResult.Message;
                }
                else
                {
                    // A missing facility or an Id of 0 keeps the existing parent rather than
                    // clearing it, unlike Create.
                    if (item.ParentFacility?.Id > 0)
                    {
                        original.ParentFacility = await context.Set<Facility>().FindAsync(item.ParentFacility.Id);
                    }

                    original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                    original.DbaName = item.DbaName;
                    original.Npi = item.Npi;
                    original.Ncpdp = item.Ncpdp;
                    original.Active = item.Active;
                    original.Address.Line1 = item.Address.Line1;
                    original.Address.Line2 = item.Address.Line2;
                    original.Address.City = item.Address.City;
                    original.Address.State = item.Address.State;
                    original.Address.ZipCode = item.Address.ZipCode;
                    original.InactiveDate = item.InactiveDate;
                    original.Comment = item.Comment;
                    original.LastModified = DateTime.UtcNow;

                    returnResult = await SaveChanges(original);
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Loads the entity with tracking, so the field changes made in Update are detected when it
        /// is saved. A null item or an Id of 0 or less returns null without querying.
        /// </summary>
        private async Task<Pharmacy> GetAttachedOriginal(Pharmacy item) =>
            item != null && item.Id > 0
                ? await dbSet.Include(f => f.CreatedBy)
                       .Include(f => f.LastModifiedBy)
                       .Include(f => f.Deas.Select(d => d.Verification))
                       .Include(f => f.ParentFacility)
                       .FirstOrDefaultAsync(f => f.Id == item.Id)
                : null;

        /// <summary>
        /// Unlike the overload above, this one also includes PhoneNumbers, which the phone number
        /// methods search and add to.
        /// </summary>
        private async Task<Pharmacy> GetAttachedOriginal(int id) =>
            id > 0
                ? await dbSet.Include(f => f.CreatedBy)
                      .Include(f => f.LastModifiedBy)
                      .Include(f => f.Deas.Select(d => d.Verification))
                      .Include(f => f.ParentFacility)
                      .Include(f => f.PhoneNumbers)
                      .FirstOrDefaultAsync(f => f.Id == id)
                : null;

        /// <summary>
        /// Queries only when the DBA name changes. For example, keeping "North" runs no query,
        /// while renaming to "South" fails if any pharmacy already has "South". Because the
        /// original name differs from the new one, any match is another pharmacy.
        /// </summary>
        private async Task<OperationResult> ValidateUpdate(Pharmacy original, Pharmacy item)
        {
            var returnResult = new OperationResult
            {
                Success = true
            };

            if (original.DbaName != item.DbaName && await dbSet.AnyAsync(f => f.DbaName == item.DbaName))
            {
                returnResult.Message = "This DBA Name is already in use";
                returnResult.Success = false;
            }

            return returnResult;
        }

        private async Task<OperationResult> ValidateCreate(Pharmacy item) =>
            await Task.FromResult(new OperationResult { Success = true });

        /// <summary>
        /// An empty or whitespace searchText leaves baseQuery null, so the default query is paged.
        /// Text that parses as an int, such as "512", matches station numbers containing it. Other
        /// text with a digit, such as "512A", matches the station number with the suffix appended.
        /// Text with no digits matches the city.
        /// </summary>
        public PagedListResult<Pharmacy> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir)
        {
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                baseQuery = dbSet.AsNoTracking().Include(ph => ph.ParentFacility);

                int searchId;
                if (int.TryParse(searchText, out searchId))
                {
                    baseQuery = baseQuery.Where(p => p.ParentFacility.StationNumber.ToString().Contains(searchText));
                }
                else if (searchText.Any(x => char.IsDigit(x)))
                {
                    baseQuery = baseQuery.Where(p =>
                        (p.ParentFacility.StationNumber.ToString() + p.ParentFacility.Suffix).Contains(searchText));
                }
                else
                {
                    baseQuery = baseQuery.Where(p => p.Address.City.Contains(searchText));
                }
            }

            var dt = ReadPage(page, pageSize, sortDir);
            // Cleared so that later calls to the plain ReadPage use the default query again.
            baseQuery = null;
            return dt;
        }

        /// <summary>
        /// Used to tell whether a facility still has pharmacies pointing to it.
        /// </summary>
        public async Task<bool> AnyWithParent(int facilityId) => await dbSet.AnyAsync(ph => ph.ParentFacility.Id == facilityId);

        /// <summary>
        /// The DEA number must be unused by every DEA in the set, not only by this pharmacy's DEAs.
        /// dea.Verification must be non-null, because its Id is used to look up the tracked status.
        /// </summary>
        public async Task<OperationResult> CreateDea(int parentId, Dea dea)
        {
            var returnResult = new OperationResult();
            var pharmacy = await GetAttachedOriginal(parentId);

            if (pharmacy == null)
            {
                returnResult.Message = "Invalid Pharmacy Id";
            }
            else if (await context.Set<Dea>().AnyAsync(d => d.Number == dea.Number))
            {
                returnResult.Message = "This DEA Number is already in use";
            }
            else
            {
                dea.Created = DateTime.UtcNow;
                dea.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);
                // Adding to the tracked pharmacy's collection is what links the new DEA to it when
                // the pharmacy is saved.
                pharmacy.Deas.Add(dea);

                returnResult = await SaveChanges(pharmacy);
                if (returnResult.Success)
                {
                    returnResult.Message = "DEA Number added successfully";
                }
            }

            return returnResult;
        }

        public async Task<OperationResult> UpdateDea(int parentId, Dea dea)
        {
            var returnResult = new OperationResult();

            var pharmacy = await GetAttachedOriginal(parentId);

            if (pharmacy == null)
            {
                returnResult.Message = "Invalid Pharmacy Id";
            }
            else
            {
                var original = pharmacy.Deas.FirstOrDefault(d => d.Id == dea.Id);
                // Saving is blocked only when the DEA belongs to this pharmacy, its number
                // changes, and the new number already exists. For example, changing "A1" to "B2"
                // while "B2" exists fails; keeping "A1" skips the query. An unknown DEA Id passes
                // this check and is then rejected below.
                var save = original == null || original.Number == dea.Number || !await context.Set<Dea>().AnyAsync(d => d.Number == dea.Number);
                if (!save)
                {
                    returnResult.Message = "This DEA Number is already in use";
                }
                else
                {
                    if (original == null)
                    {
                        returnResult.Message = "Invalid dea Id";
                        return returnResult;
                    }
                    else
                    {
                        original.LastModified = DateTime.UtcNow;
                        original.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                        // The chained assignment also replaces the caller's dea.Verification with
                        // the tracked status.
                        original.Verification = dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);
                        original.Expiration = dea.Expiration;
                        original.Number = dea.Number;
                        original.VerifiedOn = dea.VerifiedOn;
                        original.Comment = dea.Comment;
                    }

                    returnResult = await SaveChanges(pharmacy);
                    if (returnResult.Success)
                    {
                        returnResult.Message = "DEA Number edited successfully";
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Matching on both ids means a DEA that belongs to another pharmacy is reported as invalid
        /// rather than removed.
        /// </summary>
        public async Task<OperationResult> DeleteDea(int parentId, int deaId)
        {
            var returnResult = new OperationResult();
            var dea = context.Set<Dea>().FirstOrDefault(d => d.Id == deaId && d.Pharmacy.Id == parentId);

            if (dea == null)
            {
                returnResult.Message = "Invalid DEA Id";
            }
            else
            {
                context.Set<Dea>().Remove(dea);
            }

            // SaveChangesAsync runs even when nothing was found. It then writes no rows, so
            // Success stays false and the "Invalid DEA Id" message is kept.
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "DEA deleted successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// phoneNumber.PhoneNumberType must be non-null, because its Id is used to look up the
        /// tracked type.
        /// </summary>
        public async Task<OperationResult> CreatePhoneNumber(int pharmacyId, PhoneNumber phoneNumber)
        {
            var returnResult = new OperationResult();

            var pharmacy = await GetAttachedOriginal(pharmacyId);

            if (pharmacy == null)
            {
                returnResult.Message = "Invalid Pharmacy Id";
            }
            else
            {
                phoneNumber.Created = DateTime.UtcNow;
                phoneNumber.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                phoneNumber.PhoneNumberType = context.PhoneNumberTypes.Find(phoneNumber.PhoneNumberType.Id);
                pharmacy.PhoneNumbers.Add(phoneNumber);

                returnResult = await SaveChanges(pharmacy);
                if (returnResult.Success)
                {
                    returnResult.Message = "Phone number added successfully";
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Only the type, number and extension are copied onto the stored phone number; an Id not
        /// found among this pharmacy's numbers returns without saving.
        /// </summary>
        public async Task<OperationResult> UpdatePhoneNumber(int pharmacyId, PhoneNumber phoneNumber)
        {
            var returnResult = new OperationResult();

            var pharmacy = await GetAttachedOriginal(pharmacyId);

            if (pharmacy == null)
            {
                returnResult.Message = "Invalid Contact Id";
            }
            else
            {
                var original = pharmacy.PhoneNumbers.FirstOrDefault(ph => ph.Id == phoneNumber.Id);

                if (original == null)
                {
                    returnResult.Message = "Invalid phone number Id";
                    return returnResult;
                }
                else
                {
                    original.LastModified = DateTime.UtcNow;
                    original.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                    original.PhoneNumberType = context.PhoneNumberTypes.Find(phoneNumber.PhoneNumberType.Id);
                    original.Number = phoneNumber.Number;
                    original.Extension = phoneNumber.Extension;
                }

                returnResult = await SaveChanges(pharmacy);
                if (returnResult.Success)
                {
                    returnResult.Message = "Phone number edited successfully";
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Follows the same pattern as DeleteDea. The number must belong to the given pharmacy, and
        /// when no row is removed the save returns 0, so the failure message stands.
        /// </summary>
        public async Task<OperationResult> DeletePhoneNumber(int pharmacyId, int phoneNumberId)
        {
            var returnResult = new OperationResult();
            var phoneNumber = context.Set<PhoneNumber>().FirstOrDefault(ph =>
                ph.Id == phoneNumberId && ph.Pharmacy.Id == pharmacyId);

            if (phoneNumber == null)
            {
                returnResult.Message = "Invalid phone number Id";
            }
            else
            {
                context.Set<PhoneNumber>().Remove(phoneNumber);
            }

            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "Phone number deleted successfully";
            }

            return returnResult;
        }
    }
}
