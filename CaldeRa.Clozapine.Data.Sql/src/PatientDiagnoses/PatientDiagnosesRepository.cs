/*
 * Reads and writes patient diagnosis records through an Entity Framework 6 context. Paging works
 * only per patient: the patient-scoped ReadPage stores a filtered query in BaseQuery,
 * ReadPageInternal reads it back through GetBaseListQuery, and the field is then cleared. The
 * inherited unscoped ReadPage throws instead. Create and Update swap the incoming related objects
 * for entities found by Id in the context, stamp the current user and a UTC time, and then call
 * SaveChanges. BaseQuery is instance state shared by these calls, so the order set, read, clear
 * matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Clozapine.Data.Sql.PatientDiagnoses
{
    /// <inheritdoc cref="IPatientDiagnosesRepository" />
    public class PatientDiagnosesRepository : ItemRepository<PatientDiagnosis>, IPatientDiagnosesRepository
    {
        public PatientDiagnosesRepository(IRegistryContext ctx) : base(ctx)
        {
        }

        /// <summary>
        /// When non-null, GetBaseListQuery returns this query instead of its default. It is set
        /// only while the patient-scoped ReadPage runs.
        /// </summary>
        private IQueryable<PatientDiagnosis> BaseQuery { get; set; } = null;

        /// <summary>
        /// Supplies DiagnosisDate as the sort key for the base repository.
        /// </summary>
        protected override Func<PatientDiagnosis, object> SortKey => p => p.DiagnosisDate;

        /// <inheritdoc />
        public override PagedListResult<PatientDiagnosis> ReadPage(int page, int pageSize,
            ListSortDirection sortDirection)
        {
            // Paging across all patients is refused; callers must use the overload that takes a
            // patientId.
            throw new InvalidOperationException();
        }

        /// <summary>
        ///     Returns a page of patient diagnosis
        /// </summary>
        /// <param name="page">Page number to return</param>
        /// <param name="pageSize">Number of items to return per page</param>
        /// <param name="sortDirection">Specifies sort direction for returned items</param>
        /// <returns></returns>
        private PagedListResult<PatientDiagnosis> ReadPageInternal(int page, int pageSize,
            ListSortDirection sortDirection)
        {
            // TotalResults is the count of the whole base query, which is filtered by patient when
            // called from ReadPage, taken before any paging.
            var pageResults = new PagedListResult<PatientDiagnosis>
            {
                Page = page,
                PageSize = pageSize
            };

            //Start with base query
            var query = GetBaseListQuery();

            //Save count before sorting / filtering
            pageResults.TotalResults = query.Count();

            // Sort query based on arguments
            switch (sortDirection)
            {
                case ListSortDirection.Ascending:
                    // Pages are 1-based. For example, page 3 with pageSize 20 skips 40 rows and
                    // returns rows 41 to 60. Among rows with the same date, inactive (false) sorts
                    // before active (true).
                    pageResults.List = query.OrderBy(pd => pd.DiagnosisDate)
                        .ThenBy(pd => pd.Active)
                        .Skip(pageSize * (page - 1))
                        .Take(pageSize)
                        .ToList();
                    break;
                // Any value other than Ascending, including Descending, takes this branch: newest
                // first, and active before inactive on equal dates.
                default:
                    pageResults.List = query.OrderByDescending(pd => pd.DiagnosisDate)
                        .ThenByDescending(pd => pd.Active)
                        .Skip(pageSize * (page - 1))
                        .Take(pageSize)
                        .ToList();
                    break;
            }

            // Success is set once the query has run; database exceptions propagate rather than
            // being reported here.
            pageResults.Success = true;
            return pageResults;
        }

        /// <inheritdoc />
        protected override IQueryable<PatientDiagnosis> GetBaseListQuery()
        {
            IQueryable<PatientDiagnosis> query;

            // The default is read-only (AsNoTracking) and eager-loads Code with its CodeSet,
            // DiagnosedBy and Facility. Patient and the audit users are not included.
            query = BaseQuery ??
                    //Start with an eager loaded query
                    dbSet
                        .AsNoTracking()
                        .Include(pd => pd.Code)
                        .Include(pd => pd.Code.CodeSet)
                        .Include(pd => pd.DiagnosedBy)
                        .Include(pd => pd.Facility);
            return query;
        }

        /// <summary>
        /// Explicitly loads every navigation property of an item.
        /// </summary>
        protected override async Task LoadReferencesAsync(PatientDiagnosis item)
        {
            //Load references

            var entityEntry = context.Entry(item);
            await entityEntry.Reference("Code").LoadAsync();

            // CodeSet is reached through the Code entity's own entry, so it can load only once
            // Code has resolved to an object.
            if (item.Code != null)
            {
                await context.Entry(item.Code).Reference("CodeSet").LoadAsync();
            }

            await entityEntry.Reference("DiagnosedBy").LoadAsync();
            await entityEntry.Reference("Facility").LoadAsync();

            await entityEntry.Reference("Patient").LoadAsync();
            await entityEntry.Reference("CreatedBy").LoadAsync();
            await entityEntry.Reference("LastModifiedBy").LoadAsync();
        }

        /// <summary>
        /// Synchronous counterpart of LoadReferencesAsync, loading the same references in the same
        /// order.
        /// </summary>
        protected override void LoadReferences(PatientDiagnosis item)
        {
            //Load references
            var entityEntry = context.Entry(item);
            entityEntry.Reference("Code").Load();
            if (item.Code != null)
            {
                context.Entry(item.Code).Reference("CodeSet").Load();
            }

            entityEntry.Reference("DiagnosedBy").Load();
            entityEntry.Reference("Facility").Load();

            entityEntry.Reference("Patient").Load();
            entityEntry.Reference("CreatedBy").Load();
            entityEntry.Reference("LastModifiedBy").Load();
        }

        /// <inheritdoc />
        public override async Task<ItemResult<PatientDiagnosis>> Create(PatientDiagnosis item)
        {
            var returnResult = new ItemResult<PatientDiagnosis>();

            //Validate
            var validResult = await ValidateCreate(item);
            // On failed validation only the message is copied, and nothing is written.
            if (!validResult.Success)
            {
                returnResult.Message = validResult.Message;
                return returnResult;
            }

            // The caller's related objects are replaced by entities found by Id in the context.
            // This way Add links the diagnosis to those tracked entities instead of treating the
            // passed objects as new.
            item.Code = await context.DiagnosisCodes.FindAsync(item.Code?.Id);
            item.Patient = await context.Patients.FindAsync(item.Patient?.Id);
            item.DiagnosedBy = await context.Prescribers.FindAsync(item.DiagnosedBy?.Id);
            item.Facility = await context.Facilities.FindAsync(item.Facility?.Id);

            // The creator is the context's current user, and the creation time is in UTC.
            item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.Created = DateTime.UtcNow;
            // Add returns the tracked entity, and SaveChanges works on that instance.
            item = dbSet.Add(item);

            returnResult = await SaveChanges(item);
            return returnResult;
        }

        /// <inheritdoc />
        public override async Task<ItemResult<PatientDiagnosis>> Update(PatientDiagnosis item)
        {
            var returnResult = new ItemResult<PatientDiagnosis>();

            // The original is loaded with tracking, so the assignments below are detected as
            // changes when saving.
            var original = await GetAttachedOriginal(item);

            // Null when item is null, its Id is not positive, or no row matches.
            if (original == null)
            {
                returnResult.Message = "Invalid Patient Diagnosis";
                return returnResult;
            }

            //Validate
            var validResult = await ValidateUpdate(original, item);
            if (!validResult.Success)
            {
                returnResult.Message = validResult.Message;
                return returnResult;
            }

            // Only Code, DiagnosedBy and Facility are re-resolved; Patient and CreatedBy keep
            // their stored values.
            original.Code = await context.DiagnosisCodes.FindAsync(item.Code?.Id);
            original.DiagnosedBy = await context.Prescribers.FindAsync(item.DiagnosedBy?.Id);
            original.Facility = await context.Facilities.FindAsync(item.Facility?.Id);

            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

            //Update values - Actual should always take precedence
            original.DiagnosisDate = item.DiagnosisDate;
            // Only these scalar fields are copied from item; Created is left unchanged.
            original.Active = item.Active;
            original.OtherDescription = item.OtherDescription;
            original.LastModified = DateTime.UtcNow;

            returnResult = await SaveChanges(original);
            return returnResult;
        }

        private async Task<PatientDiagnosis> GetAttachedOriginal(PatientDiagnosis item)
        {
            PatientDiagnosis original = null;

            //Find the attached original
            if (item != null && item.Id > 0)
            {
                // Unlike the list query, this load is tracked and includes Patient and both audit
                // users.
                original = await (dbSet
                    .Include(m => m.CreatedBy)
                    .Include(m => m.LastModifiedBy)

                    .Include(m => m.Code)
                    .Include(m => m.DiagnosedBy)
                    .Include(m => m.Facility)
                    .Include(m => m.Patient)

                    .FirstOrDefaultAsync(f => f.Id == item.Id));
            }

            return original;
        }

        private async Task<OperationResult> ValidateUpdate(PatientDiagnosis original, PatientDiagnosis item)
        {
            // Returns success for any input, so Update goes on to the copy.
            var validationResult = new OperationResult {Success = true};

            return validationResult;
        }

        private async Task<OperationResult> ValidateCreate(PatientDiagnosis item)
        {
            // Returns success for any input, so Create goes on to resolve references.
            var validationResult = new OperationResult {Success = true};

            return validationResult;
        }

        /// <inheritdoc />
        public async Task<PagedListResult<PatientDiagnosis>> ReadPage(int patientId, int page, int pageSize,
            ListSortDirection sortDirection)
        {
            // Uses the same eager loads as the default query plus the patient filter. It is stored
            // so that ReadPageInternal picks it up through GetBaseListQuery.
            BaseQuery = dbSet
                .AsNoTracking()
                .Include(pd => pd.Code)
                .Include(pd => pd.Code.CodeSet)
                .Include(pd => pd.DiagnosedBy)
                .Include(pd => pd.Facility)
                .Where(pd => pd.Patient.Id == patientId);

            var result = ReadPageInternal(page, pageSize, sortDirection);

            // Cleared so that later calls to GetBaseListQuery fall back to the unfiltered default.
            BaseQuery = null;

            return result;
        }
    }
}
