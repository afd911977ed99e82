/*
 * Reads and writes registry user records through an Entity Framework context and wraps each
 * outcome in a result object with a Success flag and Message. List reads start from
 * GetBaseListQuery, which by default yields untracked active users with roles; ReadPage can swap
 * that query for one call by setting the baseListQuery and sortKey properties before delegating to
 * the base class. Writes stamp audit fields and replace incoming lookup objects (roles, phone
 * number types, status) with instances loaded from the context before saving. Create and Update
 * need context.CurrentUser to be set, while RegisterUser stamps "System" instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Roles;

namespace CaldeRa.Clozapine.Data.Sql.RegistryUsers
{
    public class RegistryUsersRepository : ItemReadRepository<RegistryUser>, IRegistryUsersRepository
    {
        /// <summary>
        /// Temporary override of the base list query, set by ReadPage for the span of one base call
        /// and set back to null afterwards; when null, GetBaseListQuery builds its default.
        /// </summary>
        private IQueryable<RegistryUser> baseListQuery { get; set; }

        public RegistryUsersRepository(IRegistryContext ctx) : base(ctx)
        {
            // Default order is by user name; ReadPage replaces this delegate, and nothing resets
            // it afterwards.
            sortKey = user => user.UserName;
        }
        private Func<RegistryUser, string> sortKey { get; set; }


        protected override Func<RegistryUser, object> SortKey => sortKey;

        protected override IQueryable<RegistryUser> GetBaseListQuery()
        {
            // Default query is untracked, loads Roles, and keeps only users whose Active flag is
            // true.
            return baseListQuery ?? dbSet.AsNoTracking().Include(u => u.Roles).Where(u => u.Active == true);
        }

        /// <summary>
        /// Rebuilds item.Roles from entities found by id in context.Roles, so the saved user refers
        /// to roles the context already tracks instead of the detached role objects the caller
        /// supplied.
        /// </summary>
        protected async Task ResolveLookups(RegistryUser item)
        {
            // The original list is kept so it can be walked while Roles is replaced with a fresh
            // list.
            var roles = item.Roles;
            item.Roles = new List<Role>();
            foreach (var resolveRole in roles)
            {
                var role = await context.Roles.FindAsync(resolveRole.Id);
                item.Roles.Add(role);
            }
        }

        /// <summary>
        /// Looks up by exact user name across all users, active or not, with the status loaded;
        /// Success is not set here, so callers read Item and treat null as no match.
        /// </summary>
        public async Task<ItemResult<RegistryUser>> AnyWithUserName(string username)
        {
            var result = new ItemResult<RegistryUser>();

            var item = await dbSet.Include(u => u.RegistryUserStatus).FirstOrDefaultAsync(u => u.UserName == username);
            result.Item = item;
            return result;
        }

        /// <summary>
        /// Same as AnyWithUserName but matches on email address.
        /// </summary>
        public async Task<ItemResult<RegistryUser>> AnyWithEmail(string emailAddress)
        {
            var result = new ItemResult<RegistryUser>();

            var item = await dbSet.Include(u => u.RegistryUserStatus).FirstOrDefaultAsync(u => u.EmailAddress == emailAddress);
            result.Item = item;
            return result;
        }

        /// <summary>
        /// Item is true when any user, active or inactive, has a role with the given id; Success is
        /// always true.
        /// </summary>
        public async Task<ItemResult<bool>> AnyWithRole(int roleId)
        {
            var result = new ItemResult<bool>();
            var any = await dbSet.AnyAsync(u => u.Roles.Any(r => r.Id == roleId));
            result.Item = any;
            result.Success = true;

            return result;
        }



        /// <summary>
        /// Success is true when the name is already taken, which is the duplicate case, and the
        /// message then explains it; a free name gives Success false with no message.
        /// </summary>
        public override async Task<OperationResult> Exists(RegistryUser item)
        {
            var anyResult = new OperationResult();
            anyResult.Success = await dbSet.AnyAsync(u => u.UserName == item.UserName);
            if (anyResult.Success)
            {
                anyResult.Message = "A user with this name already exists.  Please enter a unique name";
            }
            return anyResult;
        }

        /// <summary>
        /// Self-registration path: no current user is needed, and the record is stamped as created
        /// by "System".
        /// </summary>
        public async Task<ItemResult<RegistryUser>> RegisterUser(RegistryUser item)
        {
            var returnResult = new ItemResult<RegistryUser>();
            try
            {
                item.Created = DateTime.UtcNow;
                item.LastModified = DateTime.UtcNow;
                item.CreatedBy = "System";
                // New registrations get the status with id 1 and start inactive, so the default
                // list queries leave them out until the flag is changed.
                item.RegistryUserStatus = context.RegistryUserStatus.Find(1);
                item.Active = false;
                // PhoneNumber and its type must be present, because both are dereferenced here;
                // any exception is caught below and its message returned.
                item.PhoneNumber.PhoneNumberType = context.PhoneNumberTypes.Find(item.PhoneNumber.PhoneNumberType.Id);
                var result = dbSet.Add(item);
                returnResult.Item = result;

                // Success requires at least one saved row; zero rows gives a failure message with
                // Item still set to the added entity.
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not create item";
                }
            }
            catch (Exception ex)
            {
                returnResult.Message = ex.Message;
            }

            return returnResult;

        }
        public async Task<ItemResult<RegistryUser>> Create(RegistryUser item)
        {

            var returnResult = new ItemResult<RegistryUser>();
            try
            {
                // Without a current user there is nobody to record as creator, so the method
                // returns early with Success false.
                if (context.CurrentUser == null)
                {
                    returnResult.Message = "Could not create item.  A current user is required";
                    return returnResult;
                }

                await ResolveLookups(item);

                // The current user is loaded from the context so it can be assigned as an entity
                // to the phone number's audit properties.
                var currentUser = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                item.CreatedBy = currentUser.UserName;
                item.Created = DateTime.UtcNow;
                if (item.PhoneNumber != null)
                {
                    item.PhoneNumber.PhoneNumberType = await context.PhoneNumberTypes.FindAsync(item.PhoneNumber.PhoneNumberType.Id);
                    item.PhoneNumber.CreatedBy = currentUser;
                    item.PhoneNumber.Created = DateTime.UtcNow;
                    item.PhoneNumber.LastModifiedBy = currentUser;
                    item.PhoneNumber.LastModified = DateTime.UtcNow;
                }


                var result = dbSet.Add(item);
                returnResult.Item = result;

                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not create item";
                }
            }
            catch (DataException ex)
            {
                returnResult.Message = ex.Message;
            }

            return returnResult;
        }

        /// <summary>
        /// Unlike Create, this assumes context.CurrentUser is set and that the caller's item
        /// carries the user's id.
        /// </summary>
        public async Task<ItemResult<RegistryUser>> Update(RegistryUser item)
        {
            var returnResult = new ItemResult<RegistryUser>();
            await ResolveLookups(item);
            item.LastModified = DateTime.UtcNow;
            var currentUser = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.LastModifiedBy = currentUser.UserName;
            if (item.PhoneNumber != null)
            {
                // When the phone number exists, its tracked row is updated in place and swapped
                // into the item; an unknown phone id leaves the caller's phone object as is.
                var foundPhoneNumber = await context.PhoneNumbers.FindAsync(item.PhoneNumber.Id);
                if (foundPhoneNumber != null)
                {
                    foundPhoneNumber.LastModified = DateTime.UtcNow;
                    foundPhoneNumber.LastModifiedBy = currentUser;
                    foundPhoneNumber.PhoneNumberType = context.PhoneNumberTypes.Find(item.PhoneNumber.PhoneNumberType.Id);
                    foundPhoneNumber.Number = item.PhoneNumber.Number;
                    foundPhoneNumber.Extension = item.PhoneNumber.Extension;
                    item.PhoneNumber = foundPhoneNumber;
                }
            }
            // If the user is editing their own record, Find has already loaded a tracked copy with
            // the same key; marking the caller's separate instance as Modified would clash with
            // it, so the tracked copy is detached and the phone's LastModifiedBy is pointed at the
            // item instead of the detached copy.
            if (currentUser.Id == item.Id && !ReferenceEquals(currentUser, item))
            {
                context.Entry(currentUser).State = EntityState.Detached;
                if (item.PhoneNumber != null && ReferenceEquals(item.PhoneNumber.LastModifiedBy, currentUser))
                {
                    item.PhoneNumber.LastModifiedBy = item;
                }
            }
            context.Entry(item).State = EntityState.Modified;
            

            // Item is set only when rows were saved, yet Success is true either way.
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Item = item;
                
            }

            returnResult.Success = true;

            return returnResult;
        }

        public async Task<OperationResult> Delete(RegistryUser item)
        {
            var returnResult = new OperationResult();
            // Attaching first lets a detached instance from the caller be removed; the delete then
            // relies on the key it carries.
            dbSet.Attach(item);
            dbSet.Remove(item);
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "Could not delete item";
            }
            return returnResult;
        }

        public async Task<OperationResult> Delete(int id)
        {
            var returnResult = new OperationResult();
            // Find returns null for an unknown id, which yields "Item not found" without touching
            // the database further.
            var itemToDelete = dbSet.Find(id);
            if (itemToDelete != null)
            {
                dbSet.Remove(itemToDelete);
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not delete item";
                }
            }
            else
            {
                returnResult.Message = "Item not found";
            }
            return returnResult;
        }


        protected override async Task LoadReferencesAsync(RegistryUser item)
        {
            await context.Entry(item).Collection("Roles").LoadAsync();
            await context.Entry(item).Reference("PhoneNumber").LoadAsync();

        }
        /// <summary>
        /// The synchronous version also loads each role's Permissions, which the async version
        /// above does not.
        /// </summary>
        protected override void LoadReferences(RegistryUser item)
        {
            context.Entry(item).Collection("Roles").Load();
            context.Entry(item).Reference("PhoneNumber").Load();
            foreach (var role in item.Roles)
            {
                context.Entry(role).Collection("Permissions").Load();
            }
        }

        /// <summary>
        /// Lists facility memberships for one facility, with the user and roles loaded;
        /// includeInactive drops the Active filter.
        /// </summary>
        public PagedListResult<FacilityRegistryUser> ReadRegistryUsersByFacility(int page, int pageSize,
                ListSortDirection sortDirection, UserSortOptions sort, bool includeInactive, int facilityId)
        {
            var returnResult = new PagedListResult<FacilityRegistryUser>();
            // This sortKey is a Func, not an expression, so OrderBy runs in memory: the whole
            // filtered set is fetched before the page is cut.
            Func<FacilityRegistryUser, string> sortKey;
            if (sort == UserSortOptions.Username)
            {
                sortKey = user => user.RegistryUser.UserName;
            }
            else 
            {
                // Sorting by role name takes the first role; a user with no roles sorts with a
                // null key.
                sortKey = user => user.RegistryUser.Roles.FirstOrDefault()?.RoleName;
            }

            returnResult.Page = page;
            returnResult.PageSize = pageSize;
            var baseQ = context.FacilityRegistryUsers.AsNoTracking().Include(p => p.Facility)
                .Include(p => p.RegistryUser).Include(p => p.RegistryUser.Roles)
                .Where(p => p.FacilityId == facilityId && (includeInactive || p.RegistryUser.Active == true));

            // The count runs as its own query before paging, so TotalResults covers all matching
            // rows, not just one page.
            returnResult.TotalResults = baseQ.Count();
            if (sortDirection == ListSortDirection.Ascending)
            {
                // Pages are 1-based: page 3 with pageSize 10 skips 20 rows and takes the next 10.
                returnResult.List = baseQ.OrderBy(sortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            else
            {
                returnResult.List = baseQ.OrderByDescending(sortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }

            returnResult.Success = true;
            if (returnResult.List != null)
            {
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "No users found for this facility";
            }

            return returnResult;
        }

        /// <summary>
        /// Approved means status Active or no status at all; the list is ordered by user name and
        /// built from the default or overridden base query.
        /// </summary>
        public ListResult<RegistryUser> ReadApprovedUsers()
        {
            var resultList = new ListResult<RegistryUser>();
            var baseQuery = GetBaseListQuery();
            if(baseQuery != null)
                resultList.List = baseQuery.Where(u => u.RegistryUserStatus == null || u.RegistryUserStatus.Id == (int)RegistryUserStatusValue.Active).OrderBy(u => u.UserName).ToList();
            if (resultList.List != null)
            {
                resultList.Success = true;
            }
            else
            {
                resultList.Message = "No items";
            }
            return resultList;
        }

        /// <summary>
        /// Reads a single user by id with phone type and roles, without the Active filter, so
        /// inactive users are found too.
        /// </summary>
        public override async Task<ItemResult<RegistryUser>> ReadAsync(int userId)
        {
            var result = new ItemResult<RegistryUser>();
            var item = await dbSet.AsNoTracking().Include(u => u.PhoneNumber.PhoneNumberType).Include(u => u.Roles).FirstOrDefaultAsync(u => u.Id == userId);
            result.Item = item;

            if (result.Item == null)
            {
                result.Message = "User not found";
            }
            else
            {
                result.Success = true;
            }

            return result;
        }
        /// <summary>
        /// Sets the sort delegate and, if inactive users are wanted, a base query without the
        /// Active filter that also loads phone number types; the base ReadPage then runs with these
        /// settings.
        /// </summary>
        public PagedListResult<RegistryUser> ReadPage(int page, int pageSize, ListSortDirection sortDirection, UserSortOptions sort, bool includeInactive)
        {
            if (sort == UserSortOptions.Username)
            {
                sortKey = user => user.UserName;
            }
            else
            {
                sortKey = user => user.Roles.FirstOrDefault()?.RoleName;
            }

            if (includeInactive)
            {
                baseListQuery = dbSet.AsNoTracking().Include(u => u.Roles).Include(u => u.PhoneNumber.PhoneNumberType);
            }


            var returnResult = base.ReadPage(page, pageSize, sortDirection);
            // Clearing the override makes later list reads on this instance fall back to the
            // default active-only query.
            baseListQuery = null;
            return returnResult;

        }

        

        /// <summary>
        /// Untracked active users ordered by name, paged 1-based: page 2 with pageSize 25 skips 25
        /// and returns up to 25.
        /// </summary>
        public PagedListResult<RegistryUser> ReadAjax(int page, int pageSize, string search)
        {
            var returnResult = new PagedListResult<RegistryUser>() { Page = page, PageSize = pageSize };
            var baseQ = GetBaseListQuery();

            // A non-blank search filters by user name; a blank search applies no filter.
            if (!string.IsNullOrWhiteSpace(search))
            {
                // Contains is translated by the provider into a substring match on the user name.
                baseQ = baseQ.Where(f => f.UserName.Contains(search));
            }

            returnResult.TotalResults = baseQ.Count();
            returnResult.List = baseQ.OrderBy(f => f.UserName).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            returnResult.Success = true;

            return returnResult;

        }

        public async Task<PagedListResult<RegistryUser>> ReadAjaxAdmin(int page, int pageSize, string search, string usersRoleType)
        {

            var returnResult = new PagedListResult<RegistryUser>() { Page = page, PageSize = pageSize };
            var baseQ = GetBaseListQuery();

            if (!string.IsNullOrWhiteSpace(search))
            {
                baseQ = baseQ.Where(f => f.UserName.Contains(search));
            }

            // The total is counted after the role filter, so it matches the rows the pages show.
            baseQ = baseQ.Where(c => c.Roles.Any(p => p.RoleName == usersRoleType));
            returnResult.TotalResults = baseQ.Count();
            // PhoneNumber is included here so the admin page has it; paging works as in ReadAjax.
            returnResult.List = baseQ.Include(c => c.Roles).Include(c => c.PhoneNumber).OrderBy(f => f.UserName)
                .Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            returnResult.Success = true;

            return returnResult;
        }

    }
}
