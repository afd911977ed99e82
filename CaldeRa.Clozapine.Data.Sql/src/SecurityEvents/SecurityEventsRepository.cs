/*
 * Reads and writes security event records through the registry context. Paged reads go through
 * GetBaseListQuery, which eagerly includes the event type, facility, acting user and target user.
 * ReadAsync finds one event by key and then loads the same four references explicitly. Log builds
 * a new event stamped with the UTC time and both users, but does not add it to the set. Create
 * adds an event and saves it, and it turns validation and data errors into messages on the
 * returned result instead of letting them propagate.
 */
namespace CaldeRa.Clozapine.Data.Sql.SecurityEvents
{
    using Talmevik.Data.Common.Repository;
    using Talmevik.Data.Common.RegistryUsers;
    using Talmevik.Data.Common.Results;
    using Talmevik.Data.Common.SecurityEvents;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Threading.Tasks;

    public class SecurityEventsRepository : ISecurityEventsRepository
    {
        protected IRegistryContext context { get; set; }

        /// <summary>
        /// The constructor keeps the context and its SecurityEvent set, and every query and insert
        /// here uses that one context.
        /// </summary>
        public SecurityEventsRepository(IRegistryContext context)
        {
            this.context = context;
            this.dbSet = context.Set<SecurityEvent>();
        }

        /// <summary>
        /// Reference names are passed as strings, so they must match the navigation property names
        /// on SecurityEvent, or Reference throws.
        /// </summary>
        protected void LoadReferences(SecurityEvent item)
        {
            var entry = this.context.Entry(item);
            entry.Reference("SecurityEventType").Load();
            entry.Reference("Facility").Load();
            entry.Reference("ActingUser").Load();
            entry.Reference("TargetUser").Load();
        }

        /// <summary>
        /// Each load is awaited before the next one starts, because a context does not support more
        /// than one asynchronous operation at a time.
        /// </summary>
        protected async Task LoadReferencesAsync(SecurityEvent item)
        {
            var entry = this.context.Entry(item);
            await entry.Reference("SecurityEventType").LoadAsync();
            await entry.Reference("Facility").LoadAsync();
            await entry.Reference("ActingUser").LoadAsync();
            await entry.Reference("TargetUser").LoadAsync();
        }

        /// <summary>
        /// Pages are numbered from 1 and ordered by the Logged time in the chosen direction. For
        /// example, page 2 with a page size of 25 skips 25 events. TotalResults counts every event
        /// before paging.
        /// </summary>
        public async Task<PagedListResult<SecurityEvent>> ReadPage(int page, int pageSize, ListSortDirection sortDir)
        {
            var resultSet = new PagedListResult<SecurityEvent>();
            resultSet.Page = page;
            resultSet.PageSize = pageSize;

            var query = this.GetBaseListQuery();

            resultSet.TotalResults = query.Count();

            if (sortDir == ListSortDirection.Ascending)
            {
                resultSet.List = query.OrderBy(p => p.Logged)
                    .Skip(pageSize * (page - 1))
                    .Take(pageSize)
                    .ToList();
            }
            else
            {
                resultSet.List = query.OrderByDescending(p => p.Logged)
                    .Skip(pageSize * (page - 1))
                    .Take(pageSize)
                    .ToList();
            }

            resultSet.Success = true;

            return resultSet;
        }

        private IQueryable<SecurityEvent> baseQuery { get; set; }
        /// <summary>
        /// The untracked query includes the four related entities, so each listed event arrives
        /// with its type, facility and users from the same database query.
        /// </summary>
        protected IQueryable<SecurityEvent> GetBaseListQuery()
        {
            IQueryable<SecurityEvent> query;

            if (this.baseQuery == null)
            {
                query = this.dbSet
                .AsNoTracking()
                .Include(p => p.SecurityEventType)
                .Include(p => p.Facility)
                .Include(p => p.ActingUser)
                .Include(p => p.TargetUser);
            }
            else
            {
                query = this.baseQuery;
            }

            return query;
        }

        public virtual async Task<ItemResult<SecurityEvent>> Log(int securityEventId, string securityEventLookupName, string securityEventDescription, string eventDetails, RegistryUser user)
        {
            var returnResult = new ItemResult<SecurityEvent>();

            returnResult.Item = new SecurityEvent();

            var sEventTypes = this.context.SecurityEventType.Where(c => c.Id == securityEventId);

            // The time is stamped in UTC, so Logged values compare without any time zone offset.
            returnResult.Item.Logged = DateTime.UtcNow;
            returnResult.Item.EventDetails = eventDetails;
            
            // If no event type has the given id, FirstOrDefault leaves SecurityEventType null.
            returnResult.Item.SecurityEventType = sEventTypes
                .FirstOrDefault();

            // The acting user is always the context's current user, loaded through this context as
            // Create and Update do; the user argument is only the target.
            returnResult.Item.ActingUser = this.context.CurrentUser == null ? null : await this.context.RegistryUsers.FindAsync(this.context.CurrentUser.Id);
            returnResult.Item.TargetUser = user;

            return returnResult;
        }

        protected virtual async Task ResolveLookups(SecurityEvent item)
        {
            
        }

        public async Task<ItemResult<SecurityEvent>> Create(SecurityEvent item)
        {
            var returnResult = new ItemResult<SecurityEvent>();

            try
            {
                // Without a current user, the method returns early with Success left false and
                // nothing added to the set.
                if (this.context.CurrentUser == null)
                {
                    returnResult.Message = "Could not create item.  A current user is required";
                    return returnResult;
                }

                //look up any reference data
                await ResolveLookups(item);

                var insertedItem = this.dbSet.Add(item);

                returnResult.Item = insertedItem;

                // SaveChangesAsync returns the number of rows written. Zero counts as failure, but
                // the added item is still returned in the result.
                var saveResult = await this.context.SaveChangesAsync() > 0;

                if (saveResult)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not create item";
                }

                return returnResult;
            }
            catch (DbEntityValidationException validationException)
            {
                returnResult.Message = validationException.Message;

                // Message keeps the exception's summary, and each property error is flattened into
                // AdditionalMessages. For example, a property Name with the error "is required"
                // gives the entry "Name: is required".
                foreach (var validationResult in validationException.EntityValidationErrors)
                {
                    foreach (var error in validationResult.ValidationErrors)
                    {
                        var errorString = string.Format("{0}: {1}", error.PropertyName, error.ErrorMessage);
                        returnResult.AdditionalMessages.Add(errorString);
                    }
                }

                return returnResult;
            }
            catch (DataException dataEx)
            {
                // Update failures usually arrive wrapped, with the database's own error two levels
                // down. So the message comes from the innermost exception, looking at most two
                // inner levels deep.
                if (dataEx.InnerException != null)
                {
                    if (dataEx.InnerException.InnerException != null)
                    {
                        returnResult.Message = dataEx.InnerException.InnerException.Message;
                        return returnResult;
                    }
                    else
                    {
                        returnResult.Message = dataEx.InnerException.Message;
                        return returnResult;
                    }

                }
                else
                {
                    returnResult.Message = dataEx.Message;
                }
            }

            // This line is reached only when a DataException has no inner exception, and Success
            // stays false.
            return returnResult;
        }

        public Task<ItemResult<SecurityEvent>> Update(SecurityEvent item)
        {
            throw new NotImplementedException();
        }

        public Task<OperationResult> Delete(SecurityEvent item)
        {
            throw new NotImplementedException();
        }

        public Task<OperationResult> Delete(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Assigned once in the constructor from the context's SecurityEvent set.
        /// </summary>
        protected DbSet<SecurityEvent> dbSet { get; set; }

        public async Task<ItemResult<SecurityEvent>> ReadAsync(int id)
        {
            var returnResult = new ItemResult<SecurityEvent>();

            // FindAsync returns an entity the context already tracks, or else queries the
            // database. It does not include related entities, so they are loaded below.
            returnResult.Item = await this.dbSet.FindAsync(id);

            if (returnResult.Item != null)
            {
                await LoadReferencesAsync(returnResult.Item);
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "Item not found";
            }

            return returnResult;
        }

        public ItemResult<SecurityEvent> Read(int id)
        {
            throw new NotImplementedException();
        }

        public ListResult<SecurityEvent> ReadAll()
        {
            throw new NotImplementedException();
        }

        PagedListResult<SecurityEvent> IItemReadRepository<SecurityEvent>.ReadPage(int page, int pageSize, ListSortDirection sortDirection)
        {
            throw new NotImplementedException();
        }

        public Task<OperationResult> Exists(SecurityEvent item)
        {
            throw new NotImplementedException();
        }

        public Task<bool> AnyDependents(int id)
        {
            throw new NotImplementedException();
        }
    }
}
