/*
 * Serves release notes from the registry context as paged lists, sorted by version number and then
 * by release date. ReadPage gets its query from GetBaseListQuery, which returns an untracked query
 * over the release note set. It counts the whole set for the total and then takes one page.
 */
namespace CaldeRa.Clozapine.Data.Sql.ReleaseNotes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Linq;
    using Talmevik.Data.Common.Results;
    using Talmevik.Data.Common.ReleaseNotes;
    using CaldeRa.Talmevik.Data.Common;

    public class ReleaseNoteRepository : ItemRepository<ReleaseNote>, IReleaseNoteRepository
    {

        public ReleaseNoteRepository(IRegistryContext ctx) : base(ctx)
        {
            
        }

        private IQueryable<ReleaseNote> baseQuery { get; set; }
        /// <summary>
        /// Pages are numbered from 1. For example, page 3 with a page size of 20 skips 40 rows and
        /// returns up to 20. TotalResults counts every row before paging.
        /// </summary>
        public override PagedListResult<ReleaseNote> ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            var resultSet = new PagedListResult<ReleaseNote>();
            resultSet.Page = page;
            resultSet.PageSize = pageSize;

            var query = this.GetBaseListQuery();

            resultSet.TotalResults = query.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
                resultSet.List = query.OrderByDescending(m => m.VersionNo).ThenByDescending(m => m.ReleaseDate)
                .Skip(pageSize * (page - 1))
                .Take(pageSize)
                .ToList();
            }
            else
            {
                resultSet.List = query.OrderBy(m => m.VersionNo).ThenBy(m => m.ReleaseDate)
                .Skip(pageSize * (page - 1))
                .Take(pageSize)
                .ToList();
            }

            resultSet.Success = true;

            return resultSet;
        }

        protected override Func<ReleaseNote, Object> SortKey
        {
            get
            {
                return f => f.VersionNo;
            }
        }

        /// <summary>
        /// The query uses AsNoTracking, so the context does not track the returned notes and does
        /// not save any edits made to them.
        /// </summary>
        protected override IQueryable<ReleaseNote> GetBaseListQuery()
        {
            IQueryable<ReleaseNote> query;

            if (this.baseQuery == null)
            {
                query = this.dbSet
                .AsNoTracking();
            }
            else
            {
                query = this.baseQuery;
            }

            return query;
        }
    }
}
