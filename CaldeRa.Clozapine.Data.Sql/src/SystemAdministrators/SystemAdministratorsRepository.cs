/*
 * Manages system-administrator rows that tie registry users to the registry, on top of the shared
 * item repository. Create stamps the creator and UTC time, then adds and saves the row. Update
 * loads the stored row, re-points its User to a stored registry user and stamps the modifier and
 * time, leaving every other field as stored. Removeadministrator deletes the row matching both a
 * row Id and a user Id. ReadAll lists one user's rows with their User loaded through
 * GetBaseListQuery.
 */
#region

using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.SystemAdministrators;

#endregion

namespace CaldeRa.Clozapine.Data.Sql.SystemAdministrators
{
    public class SystemAdministratorsRepository : ItemRepository<SystemAdministrator>, ISystemAdministratorsRepository
    {
        public SystemAdministratorsRepository(IRegistryContext ctx) : base(ctx)
        {
        }

        #region Fields

        protected DbSet<SystemAdministrator> DbSet { get; set; }

        #endregion


        #region BaseQuery

        private IQueryable<SystemAdministrator> BaseQuery { get; set; }

        #endregion

        #region SystemAdministrator Members

        protected override IQueryable<SystemAdministrator> GetBaseListQuery()
        {
            return BaseQuery ?? dbSet.AsNoTracking();
        }

        public override async Task<ItemResult<SystemAdministrator>> Update(SystemAdministrator item)
        {
            var returnResult = new ItemResult<SystemAdministrator>();
            // A null item, an id of zero or less and an id with no matching row all yield null.
            var original = await GetAttachedOriginal(item);

            // The update stops here without saving, and Success stays unset.
            if (original == null)
            {
                returnResult.Message = "Invalid ";
                return returnResult;
            }

            // The user is loaded through the context so it is attached as an existing user rather
            // than inserted as a new one.
            original.User = await context.RegistryUsers.FindAsync(item.User.Id);

            //Fields the user should not be able to update
            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            original.LastModified = DateTime.UtcNow;


            // Only the stored row, with the changes made above, is saved; fields on the incoming
            // item other than User are not copied.
            returnResult = await SaveChanges(original);
            return returnResult;
        }

        public override async Task<ItemResult<SystemAdministrator>> Create(SystemAdministrator item)
        {
            var returnResult = new ItemResult<SystemAdministrator>();

            // The creator is loaded through the context so it refers to an existing registry user.
            item.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            item.Created = DateTime.UtcNow;

            // Add returns the entity it added, which is then passed to SaveChanges.
            item = dbSet.Add(item);

            returnResult = await SaveChanges(item);

            return returnResult;
        }

        public async Task<OperationResult> Removeadministrator(int FacilityId, int UserId)
        {
            var returnResult = new OperationResult();

            // The FacilityId argument is compared with the administrator row's own Id, and the row
            // must also belong to UserId; this lookup runs synchronously.
            var parmToBeDeleted =
                context.Set<SystemAdministrator>().FirstOrDefault(e => e.Id == FacilityId && e.User.Id == UserId);

            if (parmToBeDeleted == null)
            {
                returnResult.Message = "Invalid user Id";
            }
            else
            {
                context.Set<SystemAdministrator>().Remove(parmToBeDeleted);
            }

            // Success is set only when the save reports at least one row written.
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "administrator was removed successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// The administrator rows of one registry user.
        /// </summary>
        public async Task<ListResult<SystemAdministrator>> ReadAll(int userID)
        {
            // The rows come back with User loaded and Success always true; a user with no rows
            // gets an empty list.
            return new ListResult<SystemAdministrator> { List = await GetBaseListQuery().Include(a => a.User).Where(a => a.User.Id == userID).ToListAsync(), Success = true };
        }

        #endregion

        private async Task<SystemAdministrator> GetAttachedOriginal(SystemAdministrator item)
        {
            SystemAdministrator dbItem = null;
            // This query is tracked because it has no AsNoTracking, so edits to the returned row
            // are picked up by SaveChanges in Update.
            if (item != null && item.Id > 0)
                dbItem = await dbSet.Include(m => m.LastModifiedBy).FirstOrDefaultAsync(f => f.Id == item.Id);

            return dbItem;
        }
    }
}
