/*
 * Reads and writes facility records through Entity Framework: paged listing and searching, parent
 * lookups, create and update with station number and suffix rules, DEA records and a single phone
 * number per facility, related-facility lookups and dependency checks. List reads use untracked
 * queries built by GetBaseListQuery. The searching ReadPage overload briefly swaps in a filtered
 * query through the BaseQuery property, then clears it. Writes first load a tracked copy through
 * GetAttachedOriginal and swap incoming navigation objects for tracked entities found by Id.
 * Changes are then copied onto the tracked copy and stored through the inherited SaveChanges.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using ListResult = CaldeRa.Talmevik.Data.Common.Results.ListResult<CaldeRa.Talmevik.Data.Common.Facilities.Facility>;

using PagedListResult = CaldeRa.Talmevik.Data.Common.Results.PagedListResult<CaldeRa.Talmevik.Data.Common.Facilities.Facility>;

namespace CaldeRa.Clozapine.Data.Sql.Facilities
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
    using CaldeRa.Talmevik.Data.Common.Prescribers;
    using CaldeRa.Talmevik.Data.Common.Results;
    using CaldeRa.Talmevik.Data.Common.DrabeTros;
    /// <summary>
    /// Builds on ItemRepository&lt;Facility&gt;. The dbSet and context members used throughout are
    /// inherited and are not declared in this class.
    /// </summary>
    public class FacilitiesRepository : ItemRepository<Facility>, IFacilitiesRepository
    {
        public FacilitiesRepository(IRegistryContext ctx) : base(ctx) { }

        /// <summary>
        /// Stays null except while the searching ReadPage overload runs. When it is non-null,
        /// GetBaseListQuery returns it in place of the default query, so the overload's filter
        /// reaches the paging code.
        /// </summary>
        private IQueryable<Facility> BaseQuery { get; set; }

        protected override Func<Facility, object> SortKey
        {
            // Keys on StationNumber only. The ReadPage methods below also break ties on Suffix.
            get { return f => f.StationNumber; }
        }

        public override PagedListResult ReadPage(
            int page, int pageSize, ListSortDirection sortDirection)
        {
            // Page is 1-based. Page and PageSize are echoed back so the caller can rebuild paging
            // controls.
            var returnVal = new PagedListResult { Page = page, PageSize = pageSize };
            IQueryable<Facility> returnItems = GetBaseListQuery();

            // Counted before Skip/Take, so TotalResults is the full match count and not the size
            // of this page.
            returnVal.TotalResults = returnItems.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
                // Skip is pageSize * (page - 1). For example, page 3 with pageSize 20 skips 40
                // rows and returns rows 41 to 60 in station number then suffix order.
                returnVal.List = returnItems
                                    .OrderBy(f => f.StationNumber)
                                    .ThenBy(f => f.Suffix)
                                    .Skip(pageSize * (page - 1))
                                    .Take(pageSize)
                                    .ToList();
            }
            else
            {
                // Mirrors the ascending branch, with both keys reversed so that suffixes under one
                // station number also run in reverse.
                returnVal.List = returnItems
                                       .OrderByDescending(f => f.StationNumber)
                                       .ThenByDescending(f => f.Suffix)
                                        .Skip(pageSize * (page - 1))
                                        .Take(pageSize)
                                        .ToList();
            }

            // Success is set unconditionally. An empty page still counts as a successful read.
            returnVal.Success = true;
            return returnVal;
        }

        public PagedListResult ReadParents(string search, int page, int pageSize)
        {
            var returnVal = new PagedListResult { Page = page, PageSize = pageSize };
            // Uses the same base query as ReadPage, so a BaseQuery set by a search also narrows
            // this result.
            IQueryable<Facility> returnItems = GetBaseListQuery();
            int output;

            //Parent facilities can be found by searching a station number, a station name, or leaving the search empty.
            if (int.TryParse(search, out output))
            {
                // A numeric search matches on the text of the station number. For example, "51"
                // matches stations 512 and 151, not only 51. Only facilities without a parent are
                // kept.
                returnItems = returnItems
                    .Where(f => f.Parent == null && f.StationNumber.ToString().Contains(search));
            }
            else if (string.IsNullOrWhiteSpace(search))
            {
                // A blank or whitespace search returns every parent facility.
                returnItems = returnItems
                    .Where(f => f.Parent == null);
            }
            else
            {
                // Any other text is matched as a substring of the station name.
                returnItems = returnItems
                    .Where(f => f.Parent == null && f.StationName.Contains(search));
            }

            returnVal.TotalResults = returnItems.Count();
            // Always sorts ascending by station number then suffix, with the same 1-based paging
            // as ReadPage.
            returnVal.List = returnItems
                                       .OrderBy(f => f.StationNumber)
                                       .ThenBy(f => f.Suffix)
                                       .Skip(pageSize * (page - 1))
                                       .Take(pageSize)
                                       .ToList();

            returnVal.Success = true;
            return returnVal;
        }

        /// <summary>
        /// Supplies the query that both ReadPage and ReadParents filter and page.
        /// </summary>
        protected override IQueryable<Facility> GetBaseListQuery()
        {
            // Use internal base query, if present
            // Otherwise build the base query from the db set.
            IQueryable<Facility> returnVal;
            if (this.BaseQuery == null)
            {
                // AsNoTracking keeps listed rows out of the context's change tracker. Parent and
                // FacilityType are included so list rows can show them without further queries.
                returnVal = this.dbSet
                    .AsNoTracking()
                    .Include(f => f.Parent)
                    .Include(f => f.FacilityType);
            }
            else
            {
                returnVal = this.BaseQuery;
            }
            return returnVal;
        }

        /// <summary>
        /// Explicitly loads every navigation a single facility needs, one property at a time. The
        /// string names must match the Facility and Dea property names, or the load fails.
        /// </summary>
        protected override async Task LoadReferencesAsync(Facility item)
        {
            var dbEntry = context.Entry(item);

            await dbEntry.Reference("Parent").LoadAsync();
            await dbEntry.Reference("CreatedBy").LoadAsync();
            await dbEntry.Reference("LastModifiedBy").LoadAsync();
            await dbEntry.Reference("FacilityType").LoadAsync();
            // Deas must be loaded before the loop, because the loop walks item.Deas to load each
            // DEA's Verification.
            await dbEntry.Collection("Deas").LoadAsync();
            foreach (var dea in item.Deas)
            {
                await context.Entry(dea).Reference("Verification").LoadAsync();
            }

            await dbEntry.Collection("PhoneNumbers").LoadAsync();
        }

        /// <summary>
        /// Synchronous twin of LoadReferencesAsync. Both must load the same set of navigations.
        /// </summary>
        protected override void LoadReferences(Facility item)
        {
            var dbEntry = context.Entry(item);

            dbEntry.Reference("Parent").Load();
            dbEntry.Reference("CreatedBy").Load();
            dbEntry.Reference("LastModifiedBy").Load();
            dbEntry.Reference("FacilityType").Load();
            dbEntry.Collection("Deas").Load();
            foreach (var dea in item.Deas)
            {
                context.Entry(dea).Reference("Verification").Load();
            }

            dbEntry.Collection("PhoneNumbers").Load();
        }

        /// <summary>
        /// Order matters: validation runs first, and nothing is looked up or added unless it
        /// succeeds. On failure the returned result carries only the validation message.
        /// </summary>
        public override async Task<ItemResult<Facility>> Create(Facility item)
        {
            var returnResult = new ItemResult<Facility>();
            OperationResult validationResult;

            validationResult = await ValidateCreate(item);
            if (!validationResult.Success)
            {
                returnResult.Message = validationResult.Message;
                return returnResult;
            }

            //check if phone number is added
            await CreatePhoneNumber(item);

            // Replaces the incoming Parent with the tracked entity found by its Id. Otherwise
            // adding the facility would treat the parent object as a new row. An Id of 0 or less
            // is taken to mean no parent.
            if (item.Parent != null && item.Parent.Id > 0)
                item.Parent = await this.dbSet.FindAsync(item.Parent.Id);
            else
                item.Parent = null;

            // FacilityType is re-fetched by Id for the same reason, so item.FacilityType must not
            // be null here.
            item.FacilityType = await context.Set<FacilityType>().FindAsync(item.FacilityType.Id);
            // The creator is the context's current user, loaded as a tracked entity.
            item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.Created = DateTime.UtcNow;
            // Add returns the entity now tracked by the set. That entity is the one passed to
            // SaveChanges.
            item = dbSet.Add(item);
            returnResult = await this.SaveChanges(item);
            return returnResult;
        }

        public override async Task<ItemResult<Facility>> Update(Facility item)
        {
            // Works on the tracked original and not on the incoming item. Only the fields copied
            // below change, and everything else keeps its stored value.
            var returnResult = new ItemResult<Facility>();
            OperationResult validationResult;

            // Returns null when no row has that Id, or for an Id of 0 or less.
            Facility original = await GetAttachedOriginal(item);
            if (original == null)
            {
                returnResult.Message = "Invalid Facility";
                return returnResult;
            }

            // Validation compares the stored station number, suffix and parent flag with the
            // incoming ones, so it needs the original loaded first.
            validationResult = await ValidateUpdate(original, item);
            if (!validationResult.Success)
            {
                returnResult.Message = validationResult.Message;
                return returnResult;
            }

            //check if phone number is added
            await UpdatePhoneNumber(original, item);

            // Same rule as Create: a parent Id above 0 selects a tracked parent, and anything else
            // clears the parent.
            if (item.Parent != null && item.Parent.Id > 0)
                original.Parent = await this.dbSet.FindAsync(item.Parent.Id);
            else
                original.Parent = null;

            original.FacilityType = await context.Set<FacilityType>().FindAsync(item.FacilityType.Id);
            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

            // The address is copied field by field onto the tracked address object, so the change
            // tracker sees each changed column.
            original.Address.Line1 = item.Address.Line1;
            original.Address.Line2 = item.Address.Line2;
            original.Address.City = item.Address.City;
            original.Address.State = item.Address.State;
            original.Address.ZipCode = item.Address.ZipCode;

            original.Region = item.Region;
            original.ShortName = item.ShortName;
            original.StationName = item.StationName;
            original.StationNumber = item.StationNumber;
            original.Suffix = item.Suffix;
            original.Visn = item.Visn;
            // LastModified and LastModifiedBy are stamped on every successful update, even when no
            // other field changed.
            original.LastModified = DateTime.UtcNow;

            returnResult = await this.SaveChanges(original);
            return returnResult;
        }

        /// <summary>
        /// create new dea for a facility
        /// </summary>
        /// <param name="parentId">id of a facility</param>
        /// <param name="dea">new dea</param>
        /// <returns>operation result with a success message if creation succeeded, otherwise operationresult will contain error message.</returns>
        public async Task<OperationResult> CreateDea(int parentId, Dea dea)
        {
            var returnResult = new OperationResult();

            // Loads the tracked facility together with its Deas, so the new DEA can be added
            // through the facility's collection.
            Facility facility = await GetAttachedOriginal(parentId);
            if (facility == null)
            {
                returnResult.Message = "Invalid Facility Id";
                return returnResult;
            }

            // DEA numbers must be unique across all DEA rows, not just within this facility.
            bool deaNumberExist = await context.Set<Dea>()
                                        .AnyAsync(d => d.Number == dea.Number);
            if (deaNumberExist)
            {
                returnResult.Message = "This DEA Number is already in use";
                return returnResult;
            }
            dea.Created = DateTime.UtcNow;
            dea.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
            // Verification is swapped for the tracked status row with the same Id, so
            // dea.Verification must be non-null.
            dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);
            facility.Deas.Add(dea);
            // Saved through the facility, so the new DEA is written as part of that facility's
            // Deas.
            returnResult = await this.SaveChanges(facility);
            if (returnResult.Success)
            {
                // The success message replaces whatever SaveChanges put in the result. On failure,
                // the save result's own message is kept.
                returnResult.Message = "DEA Number added successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// update given dea and save to it's parent facility
        /// </summary>
        /// <param name="parentId">id of a facility</param>
        /// <param name="dea">dea which will update it's original dea</param>
        /// <returns>operation result with a success message if the update succeeded, otherwise operationresult will contain error message.</returns>
        public async Task<OperationResult> UpdateDea(int parentId, Dea dea)
        {
            var returnResult = new OperationResult();

            Facility facility = await GetAttachedOriginal(parentId);
            if (facility == null)
            {
                returnResult.Message = "Invalid Facility Id";
                return returnResult;
            }

            // Looks only within this facility's Deas. A DEA Id that belongs to another facility is
            // treated as not found.
            Dea originalDea = facility.Deas.FirstOrDefault<Dea>(d => d.Id == dea.Id);
            // The uniqueness query runs only when the DEA exists and its number is changing. For
            // example, re-saving DEA 7 with its own number skips the query, so a DEA never clashes
            // with itself.
            bool deaNumberExist = originalDea != null
                                    && originalDea.Number != dea.Number 
                                    && await context.Set<Dea>()
                                    .AnyAsync(d => d.Number == dea.Number);

            if (deaNumberExist)
            {
                returnResult.Message = "This DEA Number is already in use";
                return returnResult;
            }
            // Checked after the duplicate test. When originalDea is null, deaNumberExist is
            // already false, so this branch is still reached.
            if (originalDea == null)
            {
                returnResult.Message = "Invalid dea Id";
                return returnResult;
            }
            else
            {
                originalDea.LastModified = DateTime.UtcNow;
                originalDea.LastModifiedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                // The tracked status row is assigned to both the stored DEA and the incoming
                // object.
                originalDea.Verification = dea.Verification = context.DeaVerificationStatus.Find(dea.Verification.Id);
                originalDea.Expiration = dea.Expiration;
                originalDea.Number = dea.Number;
                originalDea.VerifiedOn = dea.VerifiedOn;
                originalDea.Comment = dea.Comment;
            }
            returnResult = await this.SaveChanges(facility);
            if (returnResult.Success)
            {
                returnResult.Message = "DEA Number edited successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// delete existing dea
        /// </summary>
        /// <param name="parentId">id of a facility</param>
        /// <param name="deaId">id of existing dea to delete</param>
        public async Task<OperationResult> DeleteDea(int parentId, int deaId)
        {
            var returnResult = new OperationResult();
            // Matches on both the DEA Id and the owning facility Id, so a DEA Id paired with the
            // wrong facility finds nothing.
            Dea dea = context.Set<Dea>()
                            .FirstOrDefault(d => d.Id == deaId && d.Facility.Id == parentId);
            if (dea == null)
            {
                returnResult.Message = "Invalid DEA Id";
            }
            else
            {
                context.Set<Dea>().Remove(dea);
            }

            // Success depends on SaveChangesAsync reporting at least one written row. If no DEA
            // was found, the "Invalid DEA Id" message stays and Success is not set.
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "DEA Number deleted successfully";
            }
            return returnResult;
        }

        /// <summary>
        /// Loads the tracked site with every navigation that Update and the DEA methods change. An
        /// Id of 0 or less skips the query and returns null.
        /// </summary>
        private async Task<Facility> GetAttachedOriginal(Facility item)
        {
            Facility returnVal = null;
            // A null item or an Id of 0 or less returns null without running a query.
            if (item != null && item.Id > 0)
            {
                // Tracked query, with no AsNoTracking, so edits made to the returned entity are
                // picked up by the later save.
                returnVal = await this.dbSet
                            .Include(f => f.CreatedBy)
                            .Include(f => f.LastModifiedBy)
                            .Include(f => f.FacilityType)
                            .Include(f => f.Deas)
                            .Include(f => f.PhoneNumbers)
                            .Include(f => f.Parent)
                            .FirstOrDefaultAsync(f => f.Id == item.Id);
            }
            return returnVal;
        }

        /// <summary>
        /// Same query as the Facility overload but keyed by a raw Id. The DEA methods use it to
        /// reach the facility's Deas.
        /// </summary>
        private async Task<Facility> GetAttachedOriginal(int facilityId)
        {
            Facility returnVal = null;
            if (facilityId > 0)
            {
                returnVal = await this.dbSet
                            .Include(f => f.CreatedBy)
                            .Include(f => f.LastModifiedBy)
                            .Include(f => f.FacilityType)
                            .Include(f => f.Deas)
                            .Include(f => f.PhoneNumbers)
                            .Include(f => f.Parent)
                            .FirstOrDefaultAsync(f => f.Id == facilityId);
            }
            return returnVal;
        }

        private async Task<OperationResult> ValidateUpdate(Facility original, Facility item)
        {
            var returnResult = new OperationResult { Success = true };

            // The station rules apply only when the station number or suffix actually changes and
            // the facility is still a parent. Otherwise only the parent-to-child check further
            // down runs.
            if (original.StationNumber != item.StationNumber || original.Suffix != item.Suffix)
            {
                if (item.IsParent)
                {
                    // A parent that already has children keeps its station number and suffix.
                    if (this.dbSet.Any(f => f.Parent.Id == original.Id))
                    {
                        returnResult.Message = "Station Number cannot be changed for this parent facility";
                        returnResult.Success = false;

                    }
                    else
                    {
                        // Rejects a station number and suffix pair that some facility already has,
                        // with suffixes compared ignoring case.
                        var stationExists = await this.dbSet.AnyAsync(f => f.StationNumber == item.StationNumber
                                                                && string.Compare(f.Suffix, item.Suffix, true) == 0);
                        if (stationExists == true)
                        {
                            returnResult.Message = "This parent facility is already in use";
                            returnResult.Success = false;
                            return returnResult;
                        }
                        else
                        {
                            // If the number alone is already used, the new suffix must be exactly
                            // two characters: "a" or "A" followed by a digit. For example, "A3"
                            // passes, while "AB", "B3", "A" and an empty suffix are rejected.
                            var hasSameStationNumberWithICF = await this.dbSet.AnyAsync(f => f.StationNumber == item.StationNumber);
                            if (hasSameStationNumberWithICF)
                            {
                                if (!string.IsNullOrEmpty(item.Suffix))
                                {
                                    if (item.Suffix.Length == 2)
                                    {
                                        if (item.Suffix.StartsWith("a", StringComparison.OrdinalIgnoreCase))
                                        {
                                            char digitCharacter;
                                            if (char.TryParse(item.Suffix.Substring(1), out digitCharacter))
                                            {
                                                if (char.IsDigit(digitCharacter))
                                                {
                                                    // Returns at once, so the parent-to-child check
                                                    // further down is not reached on this path.
                                                    return returnResult;
                                                }
                                                else
                                                {
                                                    returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                                    returnResult.Success = false;
                                                    return returnResult;
                                                }
                                            }
                                            else
                                            {
                                                returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                                returnResult.Success = false;
                                                return returnResult;
                                            }
                                        }
                                        else
                                        {
                                            returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                            returnResult.Success = false;
                                            return returnResult;
                                        }
                                    }
                                    else
                                    {
                                        returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                        returnResult.Success = false;
                                        return returnResult;
                                    }
                                }
                                else
                                {
                                    // The number is taken and no suffix was given to tell the two
                                    // apart.
                                    returnResult.Message = "This Station Number is already in use";
                                    returnResult.Success = false;
                                    return returnResult;
                                }
                            }
                        }
                    }
                }
            }
            // Runs whenever no earlier branch returned. It blocks turning a parent into a child
            // while any facility still points to it as Parent.
            if (original.IsParent && !item.IsParent)
            {
                if (this.dbSet.Any(f => f.Parent.Id == original.Id))
                {
                    returnResult.Message = "This parent facility cannot be change to a child facility";
                    returnResult.Success = false;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Applies the same station number and suffix rules as ValidateUpdate. The rules are
        /// checked only for new parent facilities, so any other item passes.
        /// </summary>
        private async Task<OperationResult> ValidateCreate(Facility item)
        {
            var returnResult = new OperationResult { Success = true };

            if (item.IsParent)
            {
                // An identical station number and suffix pair, with suffixes compared ignoring
                // case, is refused outright.
                var stationExists = await this.dbSet.AnyAsync(f => f.StationNumber == item.StationNumber
                                                                    && string.Compare(f.Suffix, item.Suffix, true) == 0);
                if (stationExists == true)
                {
                    returnResult.Message = "This parent facility is already in use";
                    returnResult.Success = false;
                    return returnResult;
                }
                else
                {
                    // When the number exists only with other suffixes, the new parent needs a
                    // suffix of "a" or "A" plus one digit. For example, 512 with "a2" passes if
                    // 512 with "A2" is not already stored.
                    var hasSameStationNumberWithICF = await this.dbSet.AnyAsync(f => f.StationNumber == item.StationNumber);
                    if (hasSameStationNumberWithICF)
                    {
                        if (!string.IsNullOrEmpty(item.Suffix))
                        {
                            if (item.Suffix.Length == 2)
                            {
                                if (item.Suffix.StartsWith("a", StringComparison.OrdinalIgnoreCase))
                                {
                                    char digitCharacter;
                                    if (char.TryParse(item.Suffix.Substring(1), out digitCharacter))
                                    {
                                        if (char.IsDigit(digitCharacter))
                                        {
                                            return returnResult;
                                        }
                                        else
                                        {
                                            returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                            returnResult.Success = false;
                                            return returnResult;
                                        }
                                    }
                                    else
                                    {
                                        returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                        returnResult.Success = false;
                                        return returnResult;
                                    }
                                }
                                else
                                {
                                    returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                    returnResult.Success = false;
                                    return returnResult;
                                }
                            }
                            else
                            {
                                returnResult.Message = "Invalid suffix provided for this integrated parent facility";
                                returnResult.Success = false;
                                return returnResult;
                            }
                        }
                        else
                        {
                            // This branch does not return early, but it falls straight through to
                            // the return with Success false.
                            returnResult.Message = "This Station Number is already in use";
                            returnResult.Success = false;
                        }
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Handles only the first phone number on each side, and there are three cases. If none is
        /// stored and a non-blank one arrives, a new phone is added. If one is stored and none
        /// arrives, the list is cleared. If both exist with different numbers, the stored number is
        /// changed in place.
        /// </summary>
        private async Task UpdatePhoneNumber(Facility original, Facility newFac)
        {
            if (original.PhoneNumbers.Count > 0 && original.PhoneNumbers[0] != null)
            {
                context.Entry(original.PhoneNumbers[0]).Reference("CreatedBy");
                context.Entry(original.PhoneNumbers[0]).Reference("LastModifiedBy");
                context.Entry(original.PhoneNumbers[0]).Reference("PhoneNumberType");
            }
            if (original.PhoneNumbers.Count == 0 && newFac.PhoneNumbers.Count > 0)
            {
                if (!String.IsNullOrWhiteSpace(newFac.PhoneNumbers[0].Number))
                {
                    // The new phone is built from scratch and gets only the incoming number and
                    // type Id. That incoming type must be non-null.
                    PhoneNumber ph = new PhoneNumber();
                    ph.Number = newFac.PhoneNumbers[0].Number;
                    original.PhoneNumbers.Add(ph);
                    ph.Created = DateTime.UtcNow;
                    ph.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                    ph.PhoneNumberType = await context.Set<PhoneNumberType>().FindAsync(newFac.PhoneNumbers[0].PhoneNumberType.Id);
                }
            }
            else if (original.PhoneNumbers.Count > 0 && newFac.PhoneNumbers.Count == 0)
            {
                // Empties the tracked collection. The save that follows in Update records the
                // change.
                original.PhoneNumbers.Clear();
            }
            else if (original.PhoneNumbers.Count > 0 && newFac.PhoneNumbers.Count > 0
                && original.PhoneNumbers[0].Number != newFac.PhoneNumbers[0].Number)
            {
                // Only the number and audit fields change here. The stored PhoneNumberType is kept
                // even if the incoming type differs.
                original.PhoneNumbers[0].Number = newFac.PhoneNumbers[0].Number;
                original.PhoneNumbers[0].LastModified = DateTime.UtcNow;
                original.PhoneNumbers[0].LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            }
        }

        /// <summary>
        /// Called by Create before the facility is added. Only the first phone number is stamped
        /// and has its type swapped for a tracked PhoneNumberType, and only when that number is
        /// non-blank.
        /// </summary>
        private async Task CreatePhoneNumber(Facility item)
        {
            if (item.PhoneNumbers != null && item.PhoneNumbers.Count > 0 && !String.IsNullOrWhiteSpace(item.PhoneNumbers[0].Number))
            {
                item.PhoneNumbers[0].Created = DateTime.UtcNow;
                item.PhoneNumbers[0].CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                item.PhoneNumbers[0].PhoneNumberType = await context.Set<PhoneNumberType>().FindAsync(item.PhoneNumbers[0].PhoneNumberType.Id);
            }
        }

        /// <summary>
        /// Find out if Parent has children so that parent cannot be converted to child
        /// </summary>
        /// <returns>True if it does.</returns>
        public async Task<bool> AnyChildren(int facilityId)
        {
            // True when any facility has this Id as its Parent's Id.
            var returnVal = await this.dbSet
                            .AnyAsync(f => f.Parent.Id == facilityId);
            return returnVal;
        }

        /// <summary>
        /// Search overload. It stores a filtered query in BaseQuery, lets the paging ReadPage
        /// consume it through GetBaseListQuery, then sets BaseQuery back to null so later reads use
        /// the default query. A blank search leaves BaseQuery null and pages over every facility.
        /// </summary>
        public PagedListResult ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir)
        {
            var returnVal = new PagedListResult();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                this.BaseQuery = this.dbSet.AsNoTracking().Include(f => f.FacilityType).Include(f => f.Parent);
                int stationNumber = -1;
                if (int.TryParse(searchText, out stationNumber))
                {
                    // All-digit text matches within the station number. For example, "12" matches
                    // 512 and 120.
                    this.BaseQuery = this.BaseQuery.Where(p => p.StationNumber.ToString().Contains(searchText));
                }
                else if (searchText.Any(x => char.IsDigit(x)))
                {
                    // Text that mixes digits and other characters is matched against the station
                    // number joined with the suffix. For example, "512A" matches a facility with
                    // 512 and "A3", because "512A3" contains it.
                    this.BaseQuery = this.BaseQuery.Where(p => (p.StationNumber.ToString() + p.Suffix).Contains(searchText));
                }
                else
                {
                    // Text with no digits is matched against the city of the address.
                    this.BaseQuery = this.BaseQuery.Where(p => p.Address.City.Contains(searchText));
                }
            }
            // Sort direction is passed through. Page and PageSize in the result come from the
            // inner ReadPage.
            returnVal = this.ReadPage(page, pageSize, sortDir);
            this.BaseQuery = null;
            return returnVal;
        }

        public async Task<ItemResult<Facility>> ReadAsync(string station)
        {
            var returnVal = new ItemResult<Facility>();

            // The station string is matched against the station number joined with the suffix. For
            // example, "512A3" finds the facility with number 512 and suffix "A3". The returned
            // row is untracked.
            returnVal.Item = await this.dbSet.AsNoTracking().FirstOrDefaultAsync(f => f.StationNumber + f.Suffix == station);
            if (returnVal.Item == null)
            {
                returnVal.Message = "Facility not found";
            }
            else
            {
                returnVal.Success = true;
            }

            return returnVal;
        }

        /// <summary>
        /// This function will find related facilities.
        /// If you find parent facility, you will get all of its child facilities.
        /// If you find child facilty, you will find all of its parent, and other child facilities.
        /// </summary>
        /// <returns>List of facilities</returns>
        public async Task<ListResult> GetAllRelatedFacilitiesAsync(int facilityId)
        {
            var allRelatedFacilities = new ListResult();
            Facility getFacility = new Facility();

            if (facilityId > 0)
            {
                // If no facility has this Id, the method returns the new result with an empty
                // list.
                getFacility = await this.dbSet.AsNoTracking()
                    .Include(f => f.Parent)
                    .FirstOrDefaultAsync(f => f.Id == facilityId);
                if (getFacility == null)
                {
                    return allRelatedFacilities;
                }
            }
            allRelatedFacilities.List.Add(getFacility);
            // For a child, the list holds the facility itself, then its parent, then its siblings.
            // The siblings are every facility under the same parent, with the starting facility
            // filtered out so it appears only once.
            if (getFacility.Parent != null)
            {
                allRelatedFacilities.List.Add(getFacility.Parent);
                var getRelatedFacilities = new ListResult();
                getRelatedFacilities.List = await this.dbSet.AsNoTracking()
                                                    .Where(f => f.Parent.Id == getFacility.Parent.Id)
                                                    .ToListAsync();
                allRelatedFacilities.List.AddRange(getRelatedFacilities.List.Where(f => f.Id != getFacility.Id));
            }
            else
            {
                // For a facility without a parent, the list holds the facility itself followed by
                // every facility whose Parent Id equals facilityId.
                var getRelatedFacilities = new ListResult();
                getRelatedFacilities.List = await this.dbSet.AsNoTracking()
                                                    .Where(f => f.Parent.Id == facilityId)
                                                    .ToListAsync();
                allRelatedFacilities.List.AddRange(getRelatedFacilities.List);
            }
            return allRelatedFacilities;
        }

        /// <summary>
        /// out of prescriber's all facilities, get all related facilities information.
        /// </summary>
        /// <returns>List of facilities</returns>
        public async Task<ListResult> GetAllPrescribersFacilitiesAsync(int prescriberId)
        {
            var allPrescribersFacilities = new ListResult();
            // Follows the prescriber's facility links and returns the linked facilities as one
            // flat list. An unknown prescriberId gives an empty list.
            allPrescribersFacilities.List = await context.Set<Prescriber>().AsNoTracking()
                                                .Where(x => x.Id == prescriberId)
                                                .SelectMany(p => p.Facilities.Select(pf => pf.Facility))
                                                .ToListAsync();
            return allPrescribersFacilities;
        }

        /// <summary>
        /// True when anything still refers to the facility. Child facilities are checked first,
        /// then DrabeTro rows, ClozapineTreatment rows and PrescriberFacility links, and the checks
        /// stop at the first match.
        /// </summary>
        public override async Task<bool> AnyDependents(int id)
        {
            var returnVal = false;

            if (await dbSet.AnyAsync(f => f.Parent.Id == id)) { returnVal = true; }
            else if (await context.Set<DrabeTro>().AnyAsync(a => a.Facility.Id == id)) { returnVal = true; }
            else if (await context.Set<ClozapineTreatment>().AnyAsync(r => r.Facility.Id == id)) { returnVal = true; }
            else if (await context.Set<PrescriberFacility>().AnyAsync(pf => pf.Facility.Id == id)) { returnVal = true; }

            return returnVal;
        }
    }
}
