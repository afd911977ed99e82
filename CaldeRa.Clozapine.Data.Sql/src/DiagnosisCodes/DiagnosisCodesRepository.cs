/*
 * Reads, pages, searches, creates and updates diagnosis codes on top of ItemRepository, which
 * supplies dbSet, context and SaveChanges. Listing goes through GetBaseListQuery, which returns
 * the instance field baseQuery when it is set and otherwise a no-tracking query with CodeSet
 * included. The search overload of ReadPage sets that field, runs the paged read and then clears
 * it, so the field is state shared across calls on one instance. Create and Update resolve CodeSet
 * and the acting user from the context before saving.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.DiagnosisCodes
{
    public class DiagnosisCodesRepository : ItemRepository<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>,
        IDiagnosisCodesRepository
    {
        public DiagnosisCodesRepository(IRegistryContext ctx) : base(ctx)
        {
        }

        /// <summary>
        /// Null except during the search ReadPage call; a non-null value replaces the default
        /// listing query.
        /// </summary>
        private IQueryable<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> baseQuery { get; set; }

        /// <summary>
        /// Base-class callers sort by Description, but the ReadPage override here sorts by code set
        /// name, then Code.
        /// </summary>
        protected override Func<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode, object> SortKey
        {
            get { return f => f.Description; }
        }

        public override PagedListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> ReadPage
            (int page, int pageSize, ListSortDirection sortDirection)
        {
            var result = new PagedListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> {Page = page, PageSize = pageSize};

            var query = GetBaseListQuery();
            // The count is taken on the unsorted, unpaged query, so it is the match count across
            // all pages.
            result.TotalResults = query.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
                // Pages are 1-based: page 3 with pageSize 20 skips 40 rows and returns rows 41 to
                // 60.
                result.List = query
                    .OrderBy(m => m.CodeSet.LookupName)
                    .ThenBy(m => m.Code)
                    .Skip(pageSize * (page - 1))
                    .Take(pageSize)
                    .ToList();
            }
            else
                result.List =
                    query.OrderByDescending(m => m.CodeSet.LookupName)
                        .ThenByDescending(m => m.Code)
                        .Skip(pageSize * (page - 1))
                        .Take(pageSize)
                        .ToList();
            result.Success = true;
            return result;
        }

        protected override IQueryable<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> GetBaseListQuery()
        {
            // AsNoTracking means listed codes are not tracked by the context, so edits to them are
            // not saved by a later SaveChanges.
            return baseQuery ?? dbSet.AsNoTracking().Include(d => d.CodeSet);
        }

        protected override async Task LoadReferencesAsync(Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            var entry = context.Entry(item);
            await entry.Reference("CodeSet").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
        }

        public override async Task<ItemResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>> Create
            (Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            var returnResult = new ItemResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>();

            var validationResult = await ValidateCreate(item);
            if (!validationResult.Success)
                returnResult.Message = validationResult.Message;
            else
            {
                // The incoming CodeSet is replaced by the instance the context finds by its Id,
                // and Created and CreatedBy are set here, so caller values for them are discarded.
                item.CodeSet = await context.CodeSets.FindAsync(item.CodeSet?.Id);
                item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                item.Created = DateTime.UtcNow;
                item = dbSet.Add(item);

                returnResult = await SaveChanges(item);
            }
            return returnResult;
        }

        public override async Task<ItemResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>> Update
            (Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            var returnResult = new ItemResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>();

            // A null result means the Id matched no row; the message below is returned with
            // nothing saved.
            var original = await GetAttachedOriginal(item);
            if (original == null)
                returnResult.Message = "Invalid DiagnosisCode";
            else
            {
                var validationResult = await ValidateUpdate(original, item);

                if (!validationResult.Success)
                    returnResult.Message = validationResult.Message;
                else
                {
                    // Only CodeSet, Code, Description and the modification stamp are copied;
                    // Created and CreatedBy on the stored row stay as they were.
                    original.CodeSet = await context.CodeSets.FindAsync(item.CodeSet?.Id);
                    original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

                    original.Code = item.Code;
                    original.Description = item.Description;
                    original.LastModified = DateTime.UtcNow;

                    returnResult = await SaveChanges(original);
                }
            }
            return returnResult;
        }

        public override async Task<bool> AnyDependents(int id)
        {
            return await context.PatientDiagnoses.AnyAsync(pd => pd.Code.Id == id);
        }

        private async Task<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> GetAttachedOriginal
            (Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            var original = new Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode();

            // For a null item or an Id of zero or less, the empty new instance is returned, not
            // null, so Update treats it as found.
            if (item != null && item.Id > 0)
            {
                // Unlike the listing query, this one is tracked, so the changes Update makes to it
                // are written by SaveChanges.
                original = await dbSet.Include(m => m.CreatedBy)
                    .Include(m => m.LastModifiedBy)
                    .Include(m => m.CodeSet)
                    .FirstOrDefaultAsync(f => f.Id == item.Id);
            }
            return original;
        }

        private async Task<OperationResult> ValidateUpdate(Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode original,
            Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            // Returns success unconditionally, so every update passes validation.
            return new OperationResult {Success = true};
        }

        private async Task<OperationResult> ValidateCreate(Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode item)
        {
            return new OperationResult {Success = true};
        }

        #region DiagnosisCode Specific Methods

        public PagedListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode> ReadPage
            (int page, int pageSize, string searchText, ListSortDirection sortDir)
        {
            var result = new PagedListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>();

            // Blank or whitespace text leaves baseQuery null, so the default listing query is
            // paged.
            if (!string.IsNullOrWhiteSpace(searchText))
                baseQuery =
                    dbSet.AsNoTracking().Where(p => p.Description.Contains(searchText));

            result = ReadPage(page, pageSize, sortDir);
            // Clearing the field keeps the filter from carrying into later calls on this instance.
            baseQuery = null;
            return result;
        }

        public async Task<ListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>> Read
            (CodeSetValue codeSet)
        {
            var returnResult = new ListResult<Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode>
            {
                List = await GetBaseListQuery().Where(d => d.CodeSet.Id == (int) codeSet).OrderBy(d => d.Code).ToListAsync()
            };
            returnResult.Success = true;
            return returnResult;
        }

        #endregion
    }
}
