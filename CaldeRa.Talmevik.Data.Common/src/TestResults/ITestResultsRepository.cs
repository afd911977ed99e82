/*
 * The repository contract for test results. It adds an async paged read and an async date-range
 * read, both scoped to one patient.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.TestResults
{
    public interface ITestResultsRepository : IItemRepository<TestResult>
    {
        Task<PagedListResult<TestResult>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection);
        /// <summary>
        /// Returns a patient's results between startDate and endDate without paging.
        /// </summary>
        Task<PagedListResult<TestResult>> Read(int patientId, DateTime startDate, DateTime endDate);
    }
}
