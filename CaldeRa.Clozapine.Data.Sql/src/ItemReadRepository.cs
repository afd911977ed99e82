/*
 * Gives generic read access to one entity set, taken from the context's Set<T>() in the
 * constructor, and wraps every answer in a result object carrying Success and Message instead of
 * returning null or throwing for a missing item. Single reads go through Find, then a
 * LoadReferences hook that subclasses override to fill related data. List reads start from
 * GetBaseListQuery and are ordered by SortKey, both of which subclasses supply or narrow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Linq.Expressions;
using System.Data.Entity;



namespace CaldeRa.Clozapine.Data.Sql
{
    using CaldeRa.Talmevik.Data.Common;
    using CaldeRa.Talmevik.Data.Common.Repository;
    using CaldeRa.Talmevik.Data.Common.Results;
    using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
    using CaldeRa.Talmevik.Data.Common.Lookups;
    using CaldeRa.Talmevik.Data.Common.Prescriptions;
    using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
    using CaldeRa.Talmevik.Data.Common.Roles;
    using CaldeRa.Talmevik.Data.Common.TestResults;
    using CaldeRa.Talmevik.Data.Common.SecurityEvents;
    using CaldeRa.Talmevik.Data.Common.AdHocReports;
    using CaldeRa.Talmevik.Data.Common.DrabeTros;
    using CaldeRa.Talmevik.Data.Common.RegistryUsers;
    using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
    using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;


    public class ItemReadRepository<T> : IItemReadRepository<T> where T : class
    {
        protected IRegistryContext context { get; set; }

        protected DbSet<T> dbSet { get; set; }

        public ItemReadRepository(IRegistryContext context)
        {
            this.context = context;
            // The set is resolved once here, so every later call works on the same DbSet from this
            // context.
            this.dbSet = context.Set<T>();
        }


        /// <summary>
        /// Reads an item async and returns an ItemResult object.  On the ItemResult object will be the item, if it
        /// was found, and a message.  If the item is not found, the message will indicate that it was not found.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async virtual Task<ItemResult<T>> ReadAsync(int id)
        {
            ItemResult<T> returnResult = new ItemResult<T>();
            // FindAsync looks among entities the context already tracks before querying the
            // database, so an unsaved change to a tracked item comes back as is.
            returnResult.Item = await this.dbSet.FindAsync(id);
            if (returnResult.Item != null)
            {
                await this.LoadReferencesAsync(returnResult.Item);
                returnResult.Success = true;
            }
            else
            {
                // Success keeps its default here, so callers test Success rather than only
                // checking Item for null.
                returnResult.Message = "Item not found";
            }

            return returnResult;
        }


        public virtual ListResult<T> ReadAll()
        {
            var returnResult = new ListResult<T>();

            var query = this.GetBaseListQuery();

            // Guards subclasses whose GetBaseListQuery returns null; then List stays null and the
            // result reports "No items". An empty table gives an empty, non-null list, which still
            // counts as success.
            if (query != null)
            {
                // SortKey is a Func, not an expression, so OrderBy binds to the in-memory LINQ
                // overload: the whole base query is loaded, then sorted. A subclass must override
                // SortKey, since with the base null value OrderBy throws ArgumentNullException.
                returnResult.List = query.OrderBy(SortKey).ToList();
            }

            if (returnResult.List != null)
            {
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "No items";
            }

            return returnResult;
        }


        protected virtual IQueryable<T> GetBaseListQuery()
        {
            return dbSet.AsQueryable();
        }

        protected async virtual Task LoadReferencesAsync(T item)
        {
        }


        protected virtual void LoadReferences(T item)
        {
        }

        public virtual PagedListResult<T> ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            PagedListResult<T> returnResult = new PagedListResult<T>();

            returnResult.Page = page;
            returnResult.PageSize = pageSize;

            var query = this.GetBaseListQuery();
            // Counted on the database before paging, so TotalResults reports all matching rows,
            // not the page length.
            returnResult.TotalResults = query.Count();

            if (sortDirection == ListSortDirection.Ascending)
            {
                // Pages are 1-based: page 3 with pageSize 20 skips 40 and takes 20. As in ReadAll,
                // sorting and paging run in memory after the full query loads; page 0 gives a
                // negative skip, which Enumerable.Skip treats as zero.
                returnResult.List = query.OrderBy(SortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            else
            {
                returnResult.List = query.OrderByDescending(SortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }

            returnResult.Success = true;

            return returnResult;
        }

        public virtual ItemResult<T> Read(int id)
        {
            ItemResult<T> returnResult = new ItemResult<T>();
            returnResult.Item = this.dbSet.Find(id);
            if (returnResult.Item != null)
            {
                this.LoadReferences(returnResult.Item);
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "Item not found";
            }

            return returnResult;
        }


        /// <summary>
        /// Defaults for subclasses: Exists returns a fresh OperationResult unchanged, and
        /// AnyDependents reports false for any id unless overridden.
        /// </summary>
        public virtual Task<OperationResult> Exists(T item) => Task.FromResult(new OperationResult());

        public virtual Task<bool> AnyDependents(int id) => Task.FromResult(false);

        protected virtual Func<T, object> SortKey
        {
            get;
        }

        /// <summary>
        /// Same steps as ReadAsync but protected and non-virtual, so a subclass that overrides
        /// ReadAsync can still reach the plain Find-plus-LoadReferencesAsync path.
        /// </summary>
        protected async Task<ItemResult<T>> ReadAttachedAsync(int id)
        {
            ItemResult<T> returnResult = new ItemResult<T>();
            returnResult.Item = await this.dbSet.FindAsync(id);
            if (returnResult.Item != null)
            {
                await this.LoadReferencesAsync(returnResult.Item);
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "Item not found";
            }

            return returnResult;
        }

    }
}
