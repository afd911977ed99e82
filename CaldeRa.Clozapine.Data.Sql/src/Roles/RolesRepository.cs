/*
 * Handles role storage on top of the generic ItemRepository base, adding role-specific queries,
 * lookups and creation. List queries are read-only (no change tracking) and eagerly load each
 * role's permissions. ReadFacilityRoles pages roles filtered by their facility flag. Before a role
 * is saved, ResolveLookups swaps its permission objects for the ones the context tracks.
 * CreateFacilityRole then stamps the current user and facility, saves, and turns validation and
 * data exceptions into messages on the result.
 */
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Roles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using System.Threading.Tasks;

namespace CaldeRa.Clozapine.Data.Sql.Roles
{
    public class RolesRepository : ItemRepository<Role>, IRolesRepository
    {
        public RolesRepository(IRegistryContext context) : base(context) { }

        /// <summary>
        /// SortKey is a delegate rather than an expression, so OrderBy on the query uses LINQ to
        /// Objects: every filtered row is loaded before sorting and paging.
        /// </summary>
        protected override Func<Role, object> SortKey
        {
            get { return r => r.RoleName; }
        }

        protected override IQueryable<Role> GetBaseListQuery()
        {
            return base.dbSet.AsNoTracking().Include(r => r.Permissions).Include(r => r.Facility);
        }

        protected IQueryable<Role> GetBaseFacilityRoleListQuery(bool IsFacilityRole)
        {
            // Unlike GetBaseListQuery, Facility is not included here.
            return base.dbSet.AsNoTracking().Include(r => r.Permissions).Where(r => r.IsFacilityRole == IsFacilityRole);
        }

        public virtual PagedListResult<Role> ReadFacilityRoles(bool IsFacilityRole, int page, int pageSize, ListSortDirection sortDirection)
        {
            PagedListResult<Role> returnResult = new PagedListResult<Role>();
            returnResult.Page = page;
            returnResult.PageSize = pageSize;

            IQueryable<Role> readQuery = GetBaseFacilityRoleListQuery(IsFacilityRole);

            // The count covers every matching role, not just the requested page.
            returnResult.TotalResults = readQuery.Count();
            if (sortDirection == System.ComponentModel.ListSortDirection.Ascending)
            {
                // Pages are 1-based: page 3 with pageSize 10 skips 20 roles and returns roles 21
                // to 30 in name order.
                returnResult.List = readQuery.OrderBy(SortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            else
            {
                returnResult.List = readQuery.OrderByDescending(SortKey).Skip(pageSize * (page - 1)).Take(pageSize).ToList();
            }
            returnResult.Success = true;
            return returnResult;
        }

        protected override async Task ResolveLookups(Role item)
        {
            // Keep the incoming collection so its ids can still be read after the property is
            // replaced.
            var oldpermissions = item.Permissions;

            item.Permissions = new List<RegistryPermission>();

            foreach (var permission in oldpermissions)
            {
                // Using the instance the context tracks for each id means saving links existing
                // permission rows, instead of Add treating the supplied objects as new rows.
                RegistryPermission perm = await context.Permissions.FindAsync(permission.Id);

                item.Permissions.Add(perm);
            }
        }

        // Load permissions
        protected override async Task LoadReferencesAsync(Role item)
        {
            await context.Entry(item).Collection(r => r.Permissions).LoadAsync();
        }

        /// <summary>
        /// Synchronous twin of LoadReferencesAsync. Both must load the same collections.
        /// </summary>
        protected override void LoadReferences(Role item)
        {
            context.Entry(item).Collection(r => r.Permissions).Load();
        }

        public async override Task<OperationResult> Exists(Role item)
        {
            OperationResult returnResult = new OperationResult();

            // Success here means a role with the same name was found, so true signals a conflict.
            // The message is set only in that case.
            returnResult.Success = await dbSet.AnyAsync(r => r.RoleName == item.RoleName);
            if (returnResult.Success)
            {
                returnResult.Message = "A role with this name already exists.  Please enter a unique name";
            }
            return returnResult;
        }

        public async Task<ItemResult<Role>> CreateFacilityRole(int facilityId, Role item)
        {
            ItemResult<Role> returnResult = new ItemResult<Role>();

            try
            {
                // Checked before any lookup, so the method returns with just this message and the
                // context is never touched.
                if (context.CurrentUser == null)
                {
                    returnResult.Message = "Could not create item.  A current user is required";
                    return returnResult;
                }

                await ResolveLookups(item);

                item.Created = DateTime.UtcNow;
                item.CreatedBy = context.RegistryUsers.Find(context.CurrentUser.Id);
                item.Facility = context.Facilities.Find(facilityId);
                Role addedItem = dbSet.Add(item);

                // The added entity is returned even if the save below writes nothing or throws.
                returnResult.Item = addedItem;

                // SaveChangesAsync returns the number of entries written, so zero means nothing
                // was stored.
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not create item";
                }
            }
            catch (DbEntityValidationException dbe)
            {
                returnResult.Message = dbe.Message;
                // Each failure becomes one "Property: error" line. For example, a RoleName failure
                // reads "RoleName: " followed by its error text.
                foreach (var error in dbe.EntityValidationErrors)
                {
                    foreach (var err in error.ValidationErrors)
                    {
                        string message = string.Format("{0}: {1}", err.PropertyName, err.ErrorMessage);
                        returnResult.AdditionalMessages.Add(message);
                    }
                }
            }
            catch(DataException de)
            {
                // Reports the message from at most two levels down the inner-exception chain,
                // falling back to the outer message.
                if(de.InnerException != null)
                {
                    if (de.InnerException.InnerException != null)
                    {
                        returnResult.Message = de.InnerException.InnerException.Message;
                    }
                    else
                    {
                        returnResult.Message = de.InnerException.Message;
                    }
                }
                else
                {
                    returnResult.Message = de.Message;
                }
            }

            return returnResult;
        }
    }
}
