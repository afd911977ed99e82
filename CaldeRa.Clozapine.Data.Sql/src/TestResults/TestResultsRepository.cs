using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Clozapine.Data.Sql.TestResults
{
    /// <summary>
    /// Repository for TestResult
    /// </summary>
    public class TestResultsRepository : ItemRepository<TestResult>, ITestResultsRepository
    {
        private IQueryable<TestResult> baseQuery;

        /// <summary>
        /// Initializes a new instance of the <see cref="TestResultsRepository"/> class.
        /// </summary>
        /// <param name="ctx">The CTX.</param>
        public TestResultsRepository(IRegistryContext ctx)
            : base(ctx)
        {
        }

		/// <summary>
        /// Gets the Sort Key
        /// </summary>
        protected override Func<TestResult, object> SortKey => t => t.CollectionDate;

        /// <summary>
        /// Gets page of items in an ascending order
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <returns>
        /// PagedListResult of Items
        /// </returns>
        /// <remarks>
		/// The Base repository ReadPage is not implemented for Test Results, a patient is required
        /// </remarks>
        public override PagedListResult<TestResult> ReadPage(int page, int pageSize, ListSortDirection sortDirection) => throw new InvalidOperationException();

		/// <summary>
        /// Creates the specified item.	
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// The result of the create operation
        /// </returns>
		/// <remarks>
		/// The Create operation for Test Results is more complex than most repositories.
		/// </remarks>
        public override async Task<ItemResult<TestResult>> Create(TestResult item)
        {
            var returnResult = new ItemResult<TestResult>();

            // Load associations
			item.Facility = await context.Facilities.FindAsync(item.Facility?.Id);
            item.Patient = await context.Patients.FindAsync(item.Patient?.Id);
			// The creator is always taken from the current user, whatever the caller set.
			item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            // Timestamps are stored in UTC.
            item.Created = DateTime.UtcNow;

            // The check runs only when the patient id resolves to an existing patient.
            if (item.Patient != null)
            {
                // Results are compared by calendar day only, so two results on the same day at
                // different times still count as duplicates.
                if (await dbSet.AsNoTracking().Where(pd => pd.Patient.Id == item.Patient.Id && pd.CollectionDate.Year == item.CollectionDate.Year && pd.CollectionDate.Month == item.CollectionDate.Month && pd.CollectionDate.Day == item.CollectionDate.Day ).FirstOrDefaultAsync() != null)
                {
                    returnResult.Message = "The entry was not saved. Collection date already exists.";
                    returnResult.Success = false;
                    return returnResult;
                }
            }

            // The returned instance is the one the context tracks, and it is passed on to
            // SaveChanges.
            item = dbSet.Add(item);
            returnResult = await SaveChanges(item);

            return returnResult;
        }

		/// <summary>
        /// Updates the specified item
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// The result of the update operation
        /// </returns>
		/// <remarks>
		/// Updates for test results are more complex than most repositories.
		/// </remarks>
        public override async Task<ItemResult<TestResult>> Update(TestResult item)
        {
            var returnResult = new ItemResult<TestResult>();
            // The tracked entity, with its references loaded, is changed in place. Only the fields
            // set below come from the incoming item.
            var original = await GetAttachedOriginal(item);

            if (original == null)
            {
                returnResult.Message = "Invalid Test Result";
            }
            else
            {
                // Load associations
				original.Facility = await context.Facilities.FindAsync(item.Facility?.Id);
				original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

				// Set some fields directly
                original.AncResult = item.AncResult;
                original.WbcResult = item.WbcResult;
                // CollectionDate is assigned before the duplicate check. If a duplicate is found,
                // the method returns before SaveChanges is called.
                original.CollectionDate = item.CollectionDate;
                original.LastModified = DateTime.UtcNow;

                // When no patient is supplied, the one-per-day check is skipped.
                if (item.Patient != null)
                {
                    // The result's own row is excluded, so that keeping its existing date does not
                    // count as a clash.
                    if (await dbSet.AsNoTracking().Where(pd => pd.Patient.Id == item.Patient.Id && pd.Id != item.Id && pd.CollectionDate.Year == item.CollectionDate.Year && pd.CollectionDate.Month == item.CollectionDate.Month && pd.CollectionDate.Day == item.CollectionDate.Day).FirstOrDefaultAsync() != null)
                    {
                        returnResult.Message = "Only one Test Result is allowed per patient per day";
                        returnResult.Success = false;
                        return returnResult;
                    }
                }
				
                // Save Changes
                returnResult = await SaveChanges(original);
            }

            return returnResult;
        }

		/// <summary>
        /// Gets page of Test Result in an ascending order for specific patient
        /// </summary>
        /// <param name="patientId">Id of a patient associated with Test Results</param>
        /// <param name="page">The page.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <returns>
        /// PagedListResult of Items for the specific attributes
        /// </returns>
        public async Task<PagedListResult<TestResult>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection)
        {
            // This instance field narrows GetBaseListQuery to one patient for the duration of this
            // call. It is shared state, so concurrent ReadPage calls on the same instance would
            // see each other's filter.
            baseQuery = dbSet.AsNoTracking().Where(pd => pd.Patient.Id == patientId);

            var result = await this.ReadPageInternal(page, pageSize, sortDirection);

			// Reset Base Query
            baseQuery = null;
            return result;
        }

 		/// <summary>
        /// Reads the Test Results of a patient within a date range.
        /// </summary>
        /// <param name="patientId">Id of a patient associated with Test Results</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>
        /// The result of the operation
        /// </returns>
		/// <remarks>
		/// Clozapine Requires a min and max date range based off the CollectionDate, as a result the Read must be overriden.
		/// </remarks>
        public async Task<PagedListResult<TestResult>> Read(int patientId, DateTime startDate, DateTime endDate)
        {
            var returnResult = new PagedListResult<TestResult>();

            // If there is nothing in the database, make the errors go away.
            if (endDate == DateTime.MinValue && startDate == DateTime.MinValue)
            {
                // Despite its name, this holds the most recent result for the patient, because the
                // order is descending. It is null when the patient has no results.
                var firstDate = await dbSet.AsNoTracking().OrderByDescending(t => t.CollectionDate).FirstOrDefaultAsync(t => t.Patient.Id == patientId);

                if (firstDate != null)
                {
                    endDate = firstDate.CollectionDate;
                    // With no dates given, the window is the six months ending at the latest
                    // collection date. For example, a latest date of 8/3/2016 gives a start of
                    // 2/3/2016.
                    startDate = endDate.AddMonths(-6);
                }
                else
                {
                    // The patient has no results, so both dates stay at MinValue and the range
                    // query below is skipped. The call still succeeds, with no list.
                    returnResult.Success = true;
                }
            }
            else if (endDate == DateTime.MinValue)
            {
                endDate = DateTime.UtcNow.Date;
            }
            else if (startDate == DateTime.MinValue)
            {
                startDate = DateTime.MinValue;
            }

            // This is false only when both dates were MinValue and no result was found.
            if (startDate != DateTime.MinValue || endDate != DateTime.MinValue)
            {
                if (startDate > endDate)
                {
                    returnResult.Message = "Invalid date range";
                }
                else if (startDate.Date > DateTime.UtcNow.Date || endDate.Date > DateTime.UtcNow.Date)
                {
                    returnResult.Message = "Invalid date range";
                }
                else
                {
                    // The end date has to be at the end of the day - 1 tick, or the record line up with the tail end of the date,
                    // say 8/3/2016 02:34pm will not match 8/3/2016 12:00am because of the timespan
                    // The date always needs to include the entire day, so we will two things here. Add one day and remove 1 tick.
                    endDate = endDate.Date.AddDays(1).AddTicks(-1);
                    
                    returnResult.List = await dbSet.AsNoTracking().OrderByDescending(t => t.CollectionDate).Where(t => t.Patient.Id == patientId && t.CollectionDate >= startDate && t.CollectionDate <= endDate).Include(t => t.Facility).ToListAsync();
                    returnResult.Success = true;
                }
            }

			var rawResult = dbSet.AsNoTracking().Where(pd => pd.Patient.Id == patientId);
            // TotalResults counts all of the patient's results, not only those in the range.
            returnResult.TotalResults = rawResult.Count();
            
            return returnResult;
        }

		/// <summary>
        /// Gets the base list query.
        /// </summary>
        /// <returns>
        /// IQueryable of Items
        /// </returns>
        protected override IQueryable<TestResult> GetBaseListQuery()
        {
            // This falls back to every test result when no patient filter is set.
            return baseQuery ?? dbSet.AsNoTracking();
        }

        /// <summary>
        /// Loads the associations
        /// </summary>
        /// <param name="item">The item.</param>
        protected override async Task LoadReferencesAsync(TestResult item)
        {
            var entry = context.Entry(item);

            // The references are named by string, so they must match the TestResult property names
            // exactly.
            await entry.Reference("Patient").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
            await entry.Reference("Facility").LoadAsync();
        }

        /// <summary>
        /// Loads the associations
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void LoadReferences(TestResult item)
        {
            var entry = context.Entry(item);

            entry.Reference("Patient").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
            entry.Reference("Facility").Load();
        }

        #region Internal Methods

        private async Task<PagedListResult<TestResult>> ReadPageInternal(int page, int pageSize, ListSortDirection sortDirection)
        {
            var returnResult = new PagedListResult<TestResult>();
            returnResult.Page = page;
            returnResult.PageSize = pageSize;
            var query = this.GetBaseListQuery();
            // The count is taken over the whole filtered query, before paging.
            returnResult.TotalResults = query.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
               // Pages are 1-based. For example, page 3 of size 20 skips 40 rows.
               returnResult.List = await query.OrderBy(pd => pd.CollectionDate).Skip(pageSize * (page - 1)).Take(pageSize).ToListAsync();
            }
            else
            {
                returnResult.List = await query.OrderByDescending(pd => pd.CollectionDate).Skip(pageSize * (page - 1)).Take(pageSize).ToListAsync();
            }

            returnResult.Success = true;
            return returnResult;
        }

        private async Task<TestResult> GetAttachedOriginal(TestResult item)
        {
            TestResult original = null;

            // Only positive ids are looked up. A null item, or one with a non-positive id, returns
            // null.
            if (item != null && item.Id > 0)
            {
                // The lookup is tracked, not AsNoTracking, so changes made to the returned entity
                // are saved by SaveChanges.
                original = await dbSet.Include(m => m.CreatedBy).Include(m => m.LastModifiedBy).Include(m => m.Patient).Include(m => m.Facility).FirstOrDefaultAsync(f => f.Id == item.Id);
            }

            return original;
        }
        #endregion
    }
}
