/*
 * Reads log entries for display: a count of recent errors and a filtered, paged list. Read builds
 * an optional chain of filters into the baseQuery field. The GetBaseListQuery override hands that
 * query out in place of the whole table, and the field is reset to null afterwards so the next
 * read starts unfiltered. Entries are sorted by Logged.
 */
namespace CaldeRa.Clozapine.Data.Sql.LogEntries
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using CaldeRa.Talmevik.Data.Common.LogEntries;
    using CaldeRa.Talmevik.Data.Common.Results;

    public class LogEntriesRepository : ItemReadRepository<LogEntry>, ILogEntriesRepository
    {
        /// <summary>
        /// Holds the query built by the current call; null means no filters are applied.
        /// </summary>
        private IQueryable<LogEntry> baseQuery { get; set; }

        public LogEntriesRepository(IRegistryContext ctx) : base(ctx) { }

        public async Task<int> RecentErrorCnt()
        {
            var retCnt = 0;
            // The cutoff is midnight two days back, so on day D at 15:00 it is midnight starting
            // D-2, and the window spans up to three days.
            DateTime dt = DateTime.UtcNow.Date;
            dt = dt.AddDays(-2);
            baseQuery = dbSet.AsNoTracking();
            // Level must equal "Error" exactly, unlike Read, which matches any level containing
            // the given text.
            baseQuery = baseQuery.Where(p => p.Level == "Error" && p.Logged >= dt);

            retCnt = baseQuery.Count();
            baseQuery = null;

            return retCnt;
        }

        public async Task<PagedListResult<LogEntry>> Read(int page, int pageSize, string level, string searchController, string searchAction, string user, DateTime firstDate, DateTime secondDate, ListSortDirection sortDir)
        {
            var returnResult = new PagedListResult<LogEntry>();

            // With every text filter blank and both dates at DateTime.MinValue, baseQuery stays
            // null and the whole table is paged.
            if (!string.IsNullOrWhiteSpace(level) 
                || !string.IsNullOrWhiteSpace(searchController)
                || !string.IsNullOrWhiteSpace(searchAction)
                || !string.IsNullOrWhiteSpace(user)
                || firstDate != DateTime.MinValue
                || secondDate != DateTime.MinValue)
            {
                baseQuery = dbSet.AsNoTracking();

                if (!string.IsNullOrWhiteSpace(level))
                { baseQuery = baseQuery.Where(p => p.Level.Contains(level)); }

                if (!string.IsNullOrWhiteSpace(searchController))
                { baseQuery = baseQuery.Where(p => p.Controller.Contains(searchController)); }

                if (!string.IsNullOrWhiteSpace(searchAction))
                { baseQuery = baseQuery.Where(p => p.Action.Contains(searchAction)); }

                if (!string.IsNullOrWhiteSpace(user))
                { baseQuery = baseQuery.Where(p => p.User.Contains(user)); }

                if (firstDate != DateTime.MinValue)
                { baseQuery = baseQuery.Where(p => p.Logged >= firstDate ); }

                if (secondDate != DateTime.MinValue)
                {
                    // Makes the end date inclusive: midnight on day D becomes 23:59:59 on D, so
                    // entries logged that day up to that second are matched.
                    secondDate = secondDate.AddDays(1).Subtract(new TimeSpan(0, 0, 1));//get to the end of the day
                    baseQuery = baseQuery.Where(p => p.Logged <= secondDate); 
                }
            } 

            // Pages are always ordered newest first.
            returnResult = ReadPage(page, pageSize, ListSortDirection.Descending);
                        
            // Cleared so that a later call does not reuse these filters.
            baseQuery = null;

            return returnResult;
        }

        protected override Func<LogEntry, object> SortKey => (LogEntry s) => s.Logged;

        protected override IQueryable<LogEntry> GetBaseListQuery()
        {
            return baseQuery == null ? dbSet.AsNoTracking() : baseQuery;
        }
    }
}
