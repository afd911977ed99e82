/*
 * Stores and reads prescription records through Entity Framework, building on a generic item
 * repository. Create and Update look up each related entity by id in the context before saving, so
 * the saved record links to rows already in the database, and they stamp the current user and the
 * UTC time. Paging by patient works by setting BaseQuery to a patient-filtered query and running
 * the shared paging routine, which reads that query through GetBaseListQuery, then clearing
 * BaseQuery. The ReadPage overload without a patient id throws instead of paging. Explicit loading
 * fills eight navigation properties of a single item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.Prescriptions
{
    public class PrescriptionsRepository : ItemRepository<Prescription>, IPrescriptionsRepository
    {
        public PrescriptionsRepository(IRegistryContext ctx)
            : base(ctx)
        {

        }

        /// <summary>
        /// Holds an optional query override. While it is set, GetBaseListQuery returns it in place
        /// of the unfiltered default. Only ReadPage with a patient id sets it, and that method
        /// resets it to null afterwards.
        /// </summary>
        IQueryable<Prescription> BaseQuery { get; set; }

        /// <summary>
        /// Supplies the prescription date as the sort key to the base repository.
        /// </summary>
        protected override Func<Prescription, object> SortKey
        {
            get { return t => t.PrescriptionDate; }
        }

        /// <summary>
        /// Always throws, so this repository offers no paging without a patient id. Callers use the
        /// overload that takes patientId.
        /// </summary>
        public override PagedListResult<Prescription> ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Page is one-based: page 3 with pageSize 10 skips 20 rows and takes rows 21 to 30,
        /// ordered by prescription date. TotalResults counts the whole query before Skip and Take
        /// are applied.
        /// </summary>
        PagedListResult<Prescription> ReadPageInternal(int page, int pageSize, ListSortDirection sortDirection)
        {
            var result = new PagedListResult<Prescription>
            {
                Page = page,
                PageSize = pageSize
            };
            var query = GetBaseListQuery();
            result.TotalResults = query.Count();

            if (sortDirection == ListSortDirection.Ascending)
                result.List = query.OrderBy(pd => pd.PrescriptionDate).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            else
                result.List = query.OrderByDescending(pd => pd.PrescriptionDate).Skip(pageSize * (page - 1)).Take(pageSize).ToList();

            result.Success = true;

            return result;
        }

        protected override IQueryable<Prescription> GetBaseListQuery()
        {
            // Reads without change tracking and eagerly includes Medication, Prescriber and
            // Facility, the same includes the patient query uses.
            return BaseQuery ?? dbSet.AsNoTracking().Include(rx => rx.Medication).Include(rx => rx.Prescriber).Include(rx => rx.Facility);
        }

        protected override async Task LoadReferencesAsync(Prescription item)
        {
            // Loads the same eight references as LoadReferences, one at a time, each awaited
            // before the next starts.
            var rxEntry = context.Entry(item);
            await rxEntry.Reference("Prescriber").LoadAsync();
            await rxEntry.Reference("Facility").LoadAsync();
            await rxEntry.Reference("Medication").LoadAsync();
            await rxEntry.Reference("Patient").LoadAsync();
            await rxEntry.Reference("CreatedBy").LoadAsync();
            await rxEntry.Reference("LastModifiedBy").LoadAsync();
            await rxEntry.Reference("OverrideCode").LoadAsync();
            await rxEntry.Reference("PrescriberOverrideCode").LoadAsync();
        }

        protected override void LoadReferences(Prescription item)
        {
            var rxEntry = context.Entry(item);
            rxEntry.Reference("Medication").Load();
            rxEntry.Reference("Prescriber").Load();
            rxEntry.Reference("Facility").Load();
            rxEntry.Reference("Patient").Load();
            rxEntry.Reference("CreatedBy").Load();
            rxEntry.Reference("LastModifiedBy").Load();
            rxEntry.Reference("OverrideCode").Load();
            rxEntry.Reference("PrescriberOverrideCode").Load();
        }


        #region  IPrescriptionsRepository 
        public override async Task<ItemResult<Prescription>> Create(Prescription item)
        {
            var returnResult = new ItemResult<Prescription>();
            var validateResult = await ValidateCreate(item);
            if (!validateResult.Success)
            {
                returnResult.Message = validateResult.Message;
            }
            else
            {
                // Each reference is replaced by the entity the context finds for its id, so Add
                // links to existing rows instead of adding the incoming objects as new ones.
                // Prescriber, Facility and Medication must be non-null here. CreatedBy comes from
                // the context's current user, not from the item.
                item.Patient = await context.Patients.FindAsync(item.Patient?.Id);
                item.Prescriber = await context.Prescribers.FindAsync(item.Prescriber.Id);
                item.Facility = await context.Facilities.FindAsync(item.Facility.Id);
                item.Medication = await context.Medications.FindAsync(item.Medication.Id);
                item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                // Override codes are optional and are looked up only when supplied. Otherwise they
                // stay null.
                if (item.OverrideCode != null)
                    item.OverrideCode = await context.Set<Talmevik.Data.Common.OverrideCodes.OverrideCode>().FindAsync(item.OverrideCode.Id);
                if (item.PrescriberOverrideCode != null)
                    item.PrescriberOverrideCode =
                        await
                            context.Set<Talmevik.Data.Common.PrescriberOverrideCodes.PrescriberOverrideCode>().FindAsync(item.PrescriberOverrideCode?.Id);
                item.Created = DateTime.UtcNow;
                // Keeps the instance returned by Add, which the context now tracks as added, and
                // passes it to the base class SaveChanges, which produces the returned result.
                item = dbSet.Add(item);
                returnResult = await SaveChanges(item);
            }
            return returnResult;
        }

        public override async Task<ItemResult<Prescription>> Update(Prescription item)
        {
            var returnResult = new ItemResult<Prescription>();
            // The original is loaded with tracking, so the property assignments below are what
            // SaveChanges writes.
            var original = await GetAttachedOriginal(item);
            if (original == null)
            {
                // Returned when the incoming id is not positive or no stored prescription has that
                // id.
                returnResult.Message = "Invalid Test Result";
            }
            else
            {
                var validateResult = await ValidateUpdate(original, item);
                if (!validateResult.Success)
                {
                    returnResult.Message = validateResult.Message;
                }
                else
                {
                    original.Patient = await context.Patients.FindAsync(item.Patient?.Id);
                    original.Prescriber = await context.Prescribers.FindAsync(item.Prescriber.Id);
                    original.Facility = await context.Facilities.FindAsync(item.Facility.Id);
                    original.Medication = await context.Medications.FindAsync(item.Medication.Id);
                    original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                    // Unlike Create, a null override code on the incoming item clears the stored
                    // link rather than being left alone.
                    if (item.OverrideCode != null)
                        original.OverrideCode =
                            await context.Set<Talmevik.Data.Common.OverrideCodes.OverrideCode>().FindAsync(item.OverrideCode.Id);
                    else
                        original.OverrideCode = null;
                    if (item.PrescriberOverrideCode != null)
                        original.PrescriberOverrideCode =
                            await context.Set<Talmevik.Data.Common.PrescriberOverrideCodes.PrescriberOverrideCode>().FindAsync(item.PrescriberOverrideCode.Id);
                    else
                        original.PrescriberOverrideCode = null;
                    // Among plain values only the dose and the prescription date are copied.
                    // Created and CreatedBy keep their stored values.
                    original.DailyDose = item.DailyDose;
                    original.PrescriptionDate = item.PrescriptionDate;
                    original.LastModified = DateTime.UtcNow;
                    returnResult = await SaveChanges(original);
                }
            }
            return returnResult;
        }

        private async Task<Prescription> GetAttachedOriginal(Prescription item)
        {
            Prescription original = null;
            // A query is made only for a positive id; otherwise null is returned.
            if (item != null && item.Id > 0)
                original = await dbSet.Include(m => m.CreatedBy)
                    .Include(m => m.LastModifiedBy).Include(m => m.Medication)
                    .Include(m => m.Patient)
                    .Include(m => m.Prescriber)
                    .Include(m => m.Facility)
                    .Include(m => m.OverrideCode)
                    .Include(m => m.PrescriberOverrideCode)
                    .FirstOrDefaultAsync(f => f.Id == item.Id);
            return original;
        }

        private async Task<OperationResult> ValidateUpdate(Prescription original, Prescription item)
        {
            var returnResult = new OperationResult{ Success = true};
            return returnResult;
        }

        private async Task<OperationResult> ValidateCreate(Prescription item)
        {
            var returnResult = new OperationResult { Success = true };
            return returnResult;
        }



        #endregion

        /// <summary>
        /// Read a patient's prescription(s)
        /// </summary>
        public async Task<PagedListResult<Prescription>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection)
        {

            var returnResult = new PagedListResult<Prescription>();
            // Filters to the given patient while keeping the default includes. ReadPageInternal
            // picks this query up through GetBaseListQuery.
            BaseQuery = dbSet.AsNoTracking()
                                .Include(m => m.Medication)
                                .Include(m => m.Prescriber)
                                .Include(m => m.Facility)
                                .Where(pd => pd.Patient.Id == patientId);

            var result = ReadPageInternal(page, pageSize, sortDirection);
            // Cleared so that later base-list reads go back to the unfiltered default query.
            BaseQuery = null;
            return result;
        }
    }
}
