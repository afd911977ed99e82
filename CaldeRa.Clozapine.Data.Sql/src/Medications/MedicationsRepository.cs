/*
 * Entity Framework repository for medication records. It covers paged listing with an optional NDC
 * package code search, creation and update with NDC code checks, and a check for dependent
 * prescriptions. A search works by setting baseQuery, which GetBaseListQuery returns in place of
 * the default query. It then calls the sort-direction ReadPage and clears baseQuery, so that field
 * is state shared between calls on the same instance. Create and Update stamp the current registry
 * user and a UTC time before SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.Medications
{
    internal class MedicationsRepository : ItemRepository<Medication>, IMedicationsRepository
    {
        public MedicationsRepository(IRegistryContext ctx)
            : base(ctx)
        {

        }

        /// <summary>
        /// When null, GetBaseListQuery falls back to every medication. It is set only for the span
        /// of a search ReadPage call.
        /// </summary>
        private IQueryable<Medication> baseQuery { get; set; }

        protected override System.Func<Medication, object> SortKey
        {
            // Used by the base class. ReadPage here orders by LabelerName directly and does not
            // read this key.
            get { return f => f.LabelerName; }
        }

        public override PagedListResult<Medication> ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            PagedListResult<Medication> returnResult = new PagedListResult<Medication>();
            returnResult.Page = page;
            returnResult.PageSize = pageSize;
            IQueryable<Medication> sorted = GetBaseListQuery();

            // Counted before ordering and paging, so TotalResults is the size of the whole
            // (possibly filtered) set, not of the page.
            returnResult.TotalResults = sorted.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
                // Page is 1-based: page 3 with pageSize 20 skips 40 rows and takes up to 20.
                // NdcPackageCode breaks ties between equal labeler names, so rows with the same
                // labeler keep a fixed order across pages.
                returnResult.List = sorted.OrderBy(m => m.LabelerName)
                    .ThenBy(m => m.NdcPackageCode)
                    .Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            else
            {
                returnResult.List = sorted.OrderByDescending(m => m.LabelerName)
                    .ThenByDescending(m => m.NdcPackageCode)
                    .Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }

            // Set without condition, so an empty page still reports success.
            returnResult.Success = true;
            return returnResult;
        }

        protected override IQueryable<Medication> GetBaseListQuery()
        {
            IQueryable<Medication> query;

            if (baseQuery == null)
            {
                // No-tracking query: entities returned in list pages are not tracked by the
                // context, so changes to them are not saved.
                query = base.dbSet.AsNoTracking();
            }
            else
            {
                query = baseQuery;
            }

            return query;

        }

        protected override async Task LoadReferencesAsync(Medication item)
        {
            // The string names must match Medication's navigation properties, or the load fails at
            // run time.
            DbEntityEntry entry = this.context.Entry(item);
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
        }

        public override async Task<ItemResult<Medication>> Create(Medication item)
        {
            ItemResult<Medication> returnResult = new ItemResult<Medication>();
            // A null item fails validation with no message, so it never reaches the user lookup
            // below.
            OperationResult validationResult = await ValidateCreate(item);

            if (!validationResult.Success)
            {
                returnResult.Message = validationResult.Message;
            }
            else
            {
                // The creator is found by the context's current user Id through the RegistryUsers
                // set, so the attached entity is the one stored.
                item.CreatedBy = await base.context.RegistryUsers.FindAsync(base.context.CurrentUser.Id);
                item.Created = DateTime.UtcNow;
                // Keeps the instance returned by Add, which is the one SaveChanges works with.
                item = base.dbSet.Add(item);
                returnResult = await SaveChanges(item);
            }

            return returnResult;
        }

        public override async Task<ItemResult<Medication>> Update(Medication item)
        {
            ItemResult<Medication> returnResult = new ItemResult<Medication>();
            // A null item, an Id of zero or less, or an Id with no stored record all end with
            // "Invalid Medication".
            Medication original = await GetAttachedOriginal(item);
            if (original == null)
            {
                returnResult.Message = "Invalid Medication";
            }
            else
            {
                OperationResult validationResult = await ValidateUpdate(original, item);
                if (!validationResult.Success)
                {
                    returnResult.Message = validationResult.Message;
                }
                else
                {
                    // Fields are copied onto the tracked original rather than attaching the
                    // incoming item. Created and CreatedBy are not copied, so they keep their
                    // stored values.
                    original.LastModifiedBy = await base.context.RegistryUsers.FindAsync(base.context.CurrentUser.Id);
                    original.DosageForm = item.DosageForm;
                    original.EndMarketingDate = item.EndMarketingDate;
                    original.StartMarketingDate = item.StartMarketingDate;
                    original.LabelerName = item.LabelerName;
                    original.ProprietaryName = item.ProprietaryName;
                    original.NdcPackageCode = item.NdcPackageCode;
                    original.PackageDescription = item.PackageDescription;
                    original.Strength = item.Strength;
                    original.CertifiedThrough = item.CertifiedThrough;
                    original.LastModified = DateTime.UtcNow;
                    returnResult = await SaveChanges(original);
                }
            }

            return returnResult;
        }

        private async Task<Medication> GetAttachedOriginal(Medication item)
        {
            Medication returnValue = null;
            // Only a positive Id triggers a lookup. Otherwise null is returned. A positive Id
            // with no match returns null.
            if (item != null && item.Id > 0)
            {
                // Include loads both user references with the record, so the original keeps its
                // creator and editor links when it is saved.
                returnValue = await base.dbSet.Include(m => m.CreatedBy).Include(m => m.LastModifiedBy).FirstOrDefaultAsync(f => f.Id == item.Id);
            }

            return returnValue;
        }

        private async Task<OperationResult> ValidateUpdate(Medication original, Medication item)
        {
            OperationResult returnResult = new OperationResult() {Success = true };
            // The code is checked only when it changed. Otherwise the duplicate query would match
            // this record's own code and reject every unchanged update.
            if (item.NdcPackageCode != original.NdcPackageCode)
            {
                if (String.IsNullOrWhiteSpace(item.NdcPackageCode))
                {
                    returnResult.Message = "NDC Package Code is Required";
                    returnResult.Success = false;
                }
                else if (await base.dbSet.AnyAsync(m => m.NdcPackageCode == item.NdcPackageCode))
                {
                    returnResult.Message = "The NDC Package Code already exists";
                    returnResult.Success = false;
                }
            }

            return returnResult;
        }

        private async Task<OperationResult> ValidateCreate(Medication item)
        {
            // Checks run in order (null, blank code, existing code), and the first failure decides
            // the result.
            OperationResult returnResult = new OperationResult() {Success = true};
            if (item == null)
            {
                returnResult.Success = false;
            }
            else if (String.IsNullOrWhiteSpace(item.NdcPackageCode))
            {
                returnResult.Message = "NDC Package Code is Required";
                returnResult.Success = false;
            }
            else if (await base.dbSet.AnyAsync(m => m.NdcPackageCode == item.NdcPackageCode))
            {
                returnResult.Message = "The NDC Package Code already exists";
                returnResult.Success = false;
            }

            return returnResult;
        }

        public PagedListResult<Medication> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir)
        {
            PagedListResult<Medication> returnResult = new PagedListResult<Medication>();
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Substring match on NdcPackageCode. Null or blank search text leaves baseQuery
                // unset, so every medication is listed.
                this.baseQuery = base.dbSet.AsNoTracking().Where(p => p.NdcPackageCode.Contains(searchText));
            }

            returnResult = this.ReadPage(page, pageSize, sortDir);
            // Cleared after the page is read, so later ReadPage calls on this instance are
            // unfiltered.
            this.baseQuery = null;

            return returnResult;
        }

        public override async Task<bool> AnyDependents(int id)
        {
            // True when any prescription references this medication's Id.
            return await base.context.Set<Prescription>().AnyAsync(p => p.Medication.Id == id);
        }
    }
}
