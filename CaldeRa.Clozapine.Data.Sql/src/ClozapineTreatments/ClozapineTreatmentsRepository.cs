/*
 * Reads, pages and updates clozapine treatment records on top of the generic ItemRepository.
 * ReadPage builds a patient-filtered query that eager-loads the lookup entities and stores it in
 * the baseQuery property. GetBaseListQuery then hands that query to ReadPageInternal, and ReadPage
 * clears it afterwards, so the property is shared state that holds a value only during that call.
 * Update reloads the tracked entity, copies a fixed set of editable fields onto it and saves.
 * LoadReferences, LoadReferencesAsync and ResolveLookups fill or replace navigation properties on
 * a single item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.StopCodes;

namespace CaldeRa.Clozapine.Data.Sql.ClozapineTreatments
{
    /// <summary>
    /// Repository used to handle data operations for clozapine treatments
    /// </summary>
    public class ClozapineTreatmentsRepository : ItemRepository<ClozapineTreatment>, IClozapineTreatmentsRepository
    {
        public ClozapineTreatmentsRepository(IRegistryContext ctx) : base(ctx)
        { }

        /// <summary>
        /// Reads a page of clozapine treatments
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortDirection"></param>
        /// <returns></returns>
        public async Task<PagedListResult<ClozapineTreatment>> ReadPage(
            int patientId, int page, int pageSize, ListSortDirection sortDirection)
        {
            var returnResult = new PagedListResult<ClozapineTreatment>();

            // Define our base query to iterate against
            baseQuery = dbSet.AsNoTracking().Include( m => m.Facility)
                .Include(m => m.Prescriber)
                .Include(m => m.MonitoringFrequency)
                .Include(m => m.PrimaryDiagnosis)
                .Include(m => m.StopCode)
                .Include(m => m.TreatmentStatus)
                .Where(pd => pd.Patient.Id == patientId);

            // get the list for the query
            var cp = ReadPageInternal(page, pageSize, sortDirection);

            // clear the query once we're done
            baseQuery = null;

            // ToList inside ReadPageInternal has already materialized the page, so clearing
            // baseQuery above does not change the returned list.
            return cp;
        }

        /// <summary>
        /// Pages are 1-based: page 3 with pageSize 20 skips 20 * (3 - 1) = 40 rows and takes rows
        /// 41 to 60. Ordering is by StartDate, not by SortKey.
        /// </summary>
        private PagedListResult<ClozapineTreatment> ReadPageInternal(int page, int pageSize, ListSortDirection sortDirection)
        {
            var query = new PagedListResult<ClozapineTreatment>();

            query.Page = page;
            query.PageSize = pageSize;

            // This local shadows the baseQuery property. GetBaseListQuery returns the
            // patient-filtered query while ReadPage is running, and all untracked treatments
            // otherwise.
            var baseQuery = GetBaseListQuery();

            // The count covers every matching row before paging, so a caller can work out the
            // number of pages.
            query.TotalResults = baseQuery.Count();

            // The ordering is applied before Skip and Take because Entity Framework rejects Skip
            // on an unordered query and would otherwise return an arbitrary page.
            if (sortDirection == ListSortDirection.Ascending)
                query.List = baseQuery
                            .OrderBy(pd => pd.StartDate)
                            .Skip(pageSize * (page - 1))
                            .Take(pageSize).ToList();
            else
                query.List = baseQuery
                            .OrderByDescending(pd => pd.StartDate)
                            .Skip(pageSize * (page - 1))
                            .Take(pageSize).ToList();

            // Success is set unconditionally, and exceptions from the query propagate to the
            // caller. An empty result is still a success, with TotalResults of 0.
            query.Success = true;

            return query;
        }

        /// <summary>
        /// This property is non-null only between its assignment and its reset inside ReadPage.
        /// </summary>
        private IQueryable<ClozapineTreatment> baseQuery { get; set; }

        #region Overrides

        /// <summary>
        /// Sort key: creation date
        /// </summary>
        protected override Func<ClozapineTreatment, object> SortKey
        {
            // Supplies the creation timestamp as the base repository's sort key. This is separate
            // from the StartDate ordering used for patient pages.
            get { return (v) => v.Created; }
        }

        protected override IQueryable<ClozapineTreatment> GetBaseListQuery()
        {
            if (baseQuery == null)
                return dbSet.AsNoTracking();
            else
                return baseQuery;
        }

        /// <summary>
        /// Each navigation property is loaded by its string name, one after another, so a renamed
        /// property fails only at runtime. The awaits run in sequence because a DbContext does not
        /// allow concurrent async operations.
        /// </summary>
        protected override async Task LoadReferencesAsync(ClozapineTreatment item)
        {
            // Woe to whoever forgets one of these lines
            var entry = context.Entry(item);
            await entry.Reference("Patient").LoadAsync();
            await entry.Reference("Prescriber").LoadAsync();
            await entry.Reference("TreatmentStatus").LoadAsync();
            await entry.Reference("MonitoringFrequency").LoadAsync();
            await entry.Reference("StopCode").LoadAsync();
            await entry.Reference("PrimaryDiagnosis").LoadAsync();
            await entry.Reference("Facility").LoadAsync();
            await entry.Reference("Application").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
        }

        /// <summary>
        /// Synchronous counterpart of LoadReferencesAsync. Its list of names must match that one,
        /// or the two paths return differently populated items.
        /// </summary>
        protected override void LoadReferences(ClozapineTreatment item)
        {
            // Woe to whoever forgets one of these lines
            var entry = context.Entry(item);
            entry.Reference("Patient").Load();
            entry.Reference("Prescriber").Load();
            entry.Reference("TreatmentStatus").Load();
            entry.Reference("MonitoringFrequency").Load();
            entry.Reference("StopCode").Load();
            entry.Reference("PrimaryDiagnosis").Load();
            entry.Reference("Facility").Load();
            entry.Reference("Application").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
        }

        #endregion

        #region P IClozapineTreatmentsRepository methods

        /// <summary>
        /// Changes are made on the context-tracked copy instead of the caller's object. Only the
        /// fields assigned below are written, so Facility, Prescriber, Patient and StartDate keep
        /// their stored values.
        /// </summary>
        public override async Task<ItemResult<ClozapineTreatment>> Update(ClozapineTreatment clozTx)
        {
            var returnResult = new ItemResult<ClozapineTreatment>();

            // get attached version of the object to update it
            var readResult = await ReadAttachedAsync(clozTx.Id);

            // When the read fails, nothing is saved and the caller gets only the message below.
            if (readResult.Success)
            {
                var original = readResult.Item;

                // Audit data
                original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

                // Lookups are swapped for instances fetched from the context by the caller's ids,
                // so the saved entity points at rows the context tracks.
                original.MonitoringFrequency = await context.Set<MonitoringFrequency>().FindAsync(clozTx.MonitoringFrequency?.Id);
                original.TreatmentStatus = await context.Set<TreatmentStatus>().FindAsync(clozTx.TreatmentStatus?.Id);
                original.StopCode = await context.Set<StopCode>().FindAsync(clozTx.StopCode?.Id);
                original.DailyDose = clozTx.DailyDose;
                original.StopDate = clozTx.StopDate;
                original.StopDescription = clozTx.StopDescription;
                original.MonitoringFrequencyDate = clozTx.MonitoringFrequencyDate;

                // UTC is used so that the audit time does not depend on the server's time zone.
                original.LastModified = DateTime.UtcNow;

                // Persistence and the final result come from the base SaveChanges.
                returnResult = await SaveChanges(original);
            }
            else
            {
                returnResult.Message = "Invalid Clozapine Treatment";
            }

            return returnResult;
        }
        /// <summary>
        /// Resolves lookups for the ClozaptiveTreaments registry
        /// </summary>
        /// <param name="item">Clozapine Treatment item to resolve lookups on</param>
        /// <returns></returns>
        protected override async Task ResolveLookups(ClozapineTreatment item)
        {
            // Each id-carrying stub is replaced with the entity the context finds for that id.
            // Stubs with an id of 0 or less are left untouched.
            if (item.PrimaryDiagnosis != null && item.PrimaryDiagnosis.Id > 0)
                item.PrimaryDiagnosis = await context.DiagnosisCodes.FindAsync(item.PrimaryDiagnosis.Id);

            if (item?.Facility != null && item.Facility.Id > 0)
                item.Facility = await context.Facilities.FindAsync(item.Facility.Id);

            // Unlike the other checks, this one has no id test, so a MonitoringFrequency with id 0
            // is still looked up.
            if (item.MonitoringFrequency != null)
                item.MonitoringFrequency = await context.Set<MonitoringFrequency>().FindAsync(item.MonitoringFrequency.Id);

            if (item?.Patient != null && item.Patient.Id > 0)
                item.Patient = await context.Patients.FindAsync(item.Patient.Id);

            if (item.Prescriber != null && item.Prescriber.Id > 0)
                item.Prescriber = await context.Prescribers.FindAsync(item.Prescriber.Id);

            if (item.Application != null && item.Application.Id > 0)
                item.Application = await context.Applications.FindAsync(item.Application.Id);

            if (item.TreatmentStatus != null && item.TreatmentStatus.Id > 0)
                item.TreatmentStatus = await context.TreatmentStatus.FindAsync(item.TreatmentStatus.Id);


        }
        #endregion
    }
}
