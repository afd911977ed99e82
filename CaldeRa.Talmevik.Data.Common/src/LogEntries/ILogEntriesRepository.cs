/*
 * The read-only repository contract for log entries. It adds an error count and a filtered,
 * sorted, paged query.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.LogEntries
{
    /// <summary>
    /// Builds on IItemReadRepository only, so no create, update or delete members are offered.
    /// </summary>
    public interface ILogEntriesRepository : IItemReadRepository<LogEntry>
    {
        Task<int> RecentErrorCnt();
        /// <summary>
        /// Filters by level, controller, action and user, with a date range between firstDate and
        /// secondDate.
        /// </summary>
        Task<PagedListResult<LogEntry>> Read(int page, int pageSize, string level, string searchController, string searchAction, string user, DateTime firstDate, DateTime secondDate, ListSortDirection sortDir);
    }
}
