/*
 * Reads, pages and updates patients' special-condition records on top of the shared item
 * repository. ReadPage narrows the list query to one patient by setting baseQuery, which
 * GetBaseListQuery then returns in place of the whole set. It runs the paging and clears the
 * filter afterwards, so later list reads see all rows again. Update copies only the editable
 * fields onto the stored record and stamps the current user and UTC time. The reference loaders
 * and ResolveLookups link the related patient and user entities.
 */
#region

using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;

#endregion

namespace CaldeRa.Clozapine.Data.Sql.SpecialConditions
{
    public class SpecialConditionsRepository : ItemRepository<SpecialCondition>, ISpecialConditionsRepository
    {
        public SpecialConditionsRepository(IRegistryContext ctx) : base(ctx)
        {
        }

        #region ISpecialConditionsRepository Members

        public async Task<PagedListResult<SpecialCondition>> ReadPage(int patientId, int page, int pageSize,
            ListSortDirection sortDirection)
        {
            var returnResult = new PagedListResult<SpecialCondition>();
            // The filter reaches ReadPageInternal through baseQuery rather than a parameter,
            // because GetBaseListQuery is a parameterless override; AsNoTracking keeps the page
            // rows out of the context's change tracking.
            baseQuery = dbSet.AsNoTracking().Where(pd => pd.Patient.Id == patientId);

            var results = ReadPageInternal(page, pageSize, sortDirection);
            // Clearing the filter restores the unfiltered default for every other caller of
            // GetBaseListQuery.
            baseQuery = null;
            return results;
        }

        #endregion

        private PagedListResult<SpecialCondition> ReadPageInternal(int page, int pageSize,
            ListSortDirection sortDirection)
        {
            var returnResult = new PagedListResult<SpecialCondition>();
            returnResult.Page = page;
            returnResult.PageSize = pageSize;

            var query = GetBaseListQuery();

            // Counting before ordering and paging makes TotalResults the number of matching rows
            // rather than the size of one page.
            returnResult.TotalResults = query.Count();

            // Rows sort by Active, then by ConditionDate; pages are 1-based, so page 3 with
            // pageSize 10 skips 20 rows and returns rows 21 to 30.
            if (sortDirection == ListSortDirection.Ascending)
                returnResult.List = query.OrderBy(pd => pd.Active).ThenBy(pd => pd.ConditionDate)
                    .Skip(pageSize*(page - 1))
                    .Take(pageSize).ToList();
            else
                returnResult.List = query.OrderByDescending(pd => pd.Active).ThenByDescending(pd => pd.ConditionDate)
                    .Skip(pageSize*(page - 1))
                    .Take(pageSize).ToList();

            returnResult.Success = true;
            return returnResult;
        }


        #region baseQuery

        private IQueryable<SpecialCondition> baseQuery { get; set; }

        #endregion

        #region Special Condition

        protected override Func<SpecialCondition, object> SortKey
        {
            get { return v => v.Active; }
        }

        protected override IQueryable<SpecialCondition> GetBaseListQuery()
        {
            // With no filter set, the query covers every row, untracked.
            return baseQuery ?? dbSet.AsNoTracking();
        }

        protected override async Task LoadReferencesAsync(SpecialCondition item)
        {
            // The names passed to Reference must match SpecialCondition's navigation property
            // names; the synchronous version below loads the same three.
            DbEntityEntry entry = context.Entry(item);
            await entry.Reference("Patient").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
        }

        protected override void LoadReferences(SpecialCondition item)
        {
            DbEntityEntry entry = context.Entry(item);
            entry.Reference("Patient").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
        }

        public override async Task<ItemResult<SpecialCondition>> Update(SpecialCondition specialCondition)
        {
            var returnResult = new ItemResult<SpecialCondition>();
            // The stored record is edited in place and saved, so the incoming object itself is
            // never written.
            var original = await ReadAttachedAsync(specialCondition.Id);

            if (!original.Success)
            {
                returnResult.Message = "Invalid Special Condition";
            }

            else
            {
                original.Item.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                // Only Active, ConditionDate and Description come from the caller; the patient and
                // creation fields keep their stored values.
                original.Item.Active = specialCondition.Active;
                original.Item.ConditionDate = specialCondition.ConditionDate;
                original.Item.Description = specialCondition.Description;
                original.Item.LastModified = DateTime.UtcNow;


                returnResult = await SaveChanges(original.Item);
            }


            return returnResult;
        }

        protected override async Task ResolveLookups(SpecialCondition item)
        {
            // A Patient carrying only an Id is replaced by the stored patient; a null Patient or
            // an Id of zero or less is left as given, and an Id with no stored row leaves Patient
            // null.
            if (item.Patient != null && item.Patient.Id > 0)
                item.Patient = await context.Patients.FindAsync(item.Patient.Id);
        }

        #endregion
    }
}
