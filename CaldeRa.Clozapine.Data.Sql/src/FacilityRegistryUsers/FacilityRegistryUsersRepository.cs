/*
 * Manages which registry users are administrators of which facility, through the Entity Framework
 * context and entity set inherited from ItemRepository. Createadmin calls ReadAllUsers, which
 * reads through GetBaseListQuery, to load the facility's current administrators. It rejects the
 * request at five administrators or when the user is already listed, and otherwise saves a new
 * link that points to tracked Facility and RegistryUser entities. Update and Removeadministrator
 * both find the stored link by its facility id and user id pair, then save through the shared
 * context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
// ReSharper disable All

namespace CaldeRa.Clozapine.Data.Sql.FacilityRegistryUsers
{
    public class FacilityRegistryUsersRepository : ItemRepository<FacilityRegistryUser>, IFacilityRegistryUsersRepository
    {

        /// <summary>
        /// When null, GetBaseListQuery builds a fresh query from dbSet; any other value is returned
        /// as it stands.
        /// </summary>
        private IQueryable<FacilityRegistryUser> BaseQuery { get; set; }


        public FacilityRegistryUsersRepository(IRegistryContext ctx) : base(ctx)
        {

        }

        /// <summary>
        /// Sorts links by their facility's id, so one facility's administrators sit together.
        /// </summary>
        protected override Func<FacilityRegistryUser, Object> SortKey { get { return f => f.Facility.Id; } }


        /// <summary>
        /// Remove an administrator
        /// </summary>
        /// <param name="FacilityId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public async Task<OperationResult> Removeadministrator(int FacilityId, int UserId)
        {
            var returnResult = new OperationResult();

            // This is a synchronous lookup on the tracked set, matched on both ids, so Remove can
            // act on the returned entity.
            var facilityregistryuser =
                context.Set<FacilityRegistryUser>().FirstOrDefault(e => e.Facility.Id == FacilityId && e.RegistryUser.Id == UserId);

            if (facilityregistryuser == null)
            {
                returnResult.Message = "Invalid user Id";
            }
            else
            {
                context.Set<FacilityRegistryUser>().Remove(facilityregistryuser);
            }

            // The save runs on both branches; Success is set only when at least one row is
            // reported changed, otherwise the result keeps the not-found message or no message.
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
                returnResult.Message = "The administrator was removed successfully";
            }

            return returnResult;
        }

        /// <summary>
        /// Get all Facility Administrators by Facility Id
        /// </summary>
        /// <param name="facilityId"></param>
        /// <returns></returns>
        public ListResult<FacilityRegistryUser> ReadAllUsers(int facilityId)
        {
            var facilityRegistryUsersresults = new ListResult<FacilityRegistryUser>();

            var faciltyregistryUserquery = GetBaseListQuery();

            // This counts every link in the table, not only this facility's, so an empty table
            // gives "No items" with Success false, while a facility with no administrators in a
            // non-empty table gives Success true and an empty list.
            if (faciltyregistryUserquery.Count() != 0)
            {

                facilityRegistryUsersresults.Success = true;
                facilityRegistryUsersresults.List = faciltyregistryUserquery.Where(f => f.Facility.Id == facilityId)
                    .ToList();

                return facilityRegistryUsersresults;
            }
            else
            {
                facilityRegistryUsersresults.Message = "No items";
            }

            return facilityRegistryUsersresults;
        }


        /// <summary>
        /// Creates a facility administrator
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>

        public async Task<ItemResult<FacilityRegistryUser>> Createadmin(int facilityId, int userId)
        {
            var createResult = new ItemResult<FacilityRegistryUser>();

            // At first this holds only the two ids, used to compare against existing
            // administrators; the stub Facility and RegistryUser are swapped for loaded entities
            // before saving.
            var facilityAdmin = new FacilityRegistryUser()
            {
                RegistryUser = new RegistryUser(),

                Facility = new Facility()
            };

            facilityAdmin.RegistryUser.Id = userId;

            facilityAdmin.Facility.Id = facilityId;


            var allAdministrators = ReadAllUsers(facilityId);

            var counter = allAdministrators.List.Count();

            var listofadmins = allAdministrators.List;

            var facilityexists = 0;

            // Counts how many existing administrators of this facility have the requested user id;
            // any count above zero marks a duplicate.
            for (var i = 0; i < counter; i++)
            {
                if (facilityAdmin.RegistryUser.Id == listofadmins[i].RegistryUser.Id)
                {
                    facilityexists++;
                }
            }

            // The limit is checked before the duplicate test, so with five administrators the user
            // gets the maximum message even if already one of them.
            if (allAdministrators.List.Count >= 5)
            {
                createResult.Message = "This facility already has the maximum number of Administrators";
                createResult.Success = false;
            }
            else if (facilityexists > 0)
            {
                createResult.Message = "This user is already an administrator at this facility";
                createResult.Success = false;
            }
            else
            {
                // Both audit fields come from the current user's loaded RegistryUser, and both
                // timestamps use UTC.
                facilityAdmin.CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

                facilityAdmin.LastModifiedBy =
                    await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

                facilityAdmin.Created = DateTime.UtcNow;

                facilityAdmin.LastModified = DateTime.UtcNow;

                // Replacing the stubs with entities loaded from the context keeps Add from
                // treating the facility and user as new rows.
                facilityAdmin.Facility = await context.Facilities.FindAsync(facilityAdmin.Facility.Id);

                facilityAdmin.RegistryUser = await context.RegistryUsers.FindAsync(facilityAdmin.RegistryUser.Id);

                facilityAdmin = dbSet.Add(facilityAdmin);

                createResult = await SaveChanges(facilityAdmin);
            }

            return createResult;
        }


        /// <summary>
        /// Update a facilityregistryUser
        /// </summary>
        /// <param name="item"></param>
        /// <returns>ItemResult<FacilityRegistryUser></returns>
        public override async Task<ItemResult<FacilityRegistryUser>> Update(FacilityRegistryUser item)
        {
            var returnResult = new ItemResult<FacilityRegistryUser>();

            // Null, missing navigations or non-positive ids give null here, which becomes the
            // "Invalid Facility Administrator" result.
            var original = await GetAttachedOriginal(item);

            if (original == null)
            {
                returnResult.Message = "Invalid Facility Administrator";

                return returnResult;
            }

            // Only the facility, LastModifiedBy and LastModified change; Created and CreatedBy
            // keep their stored values.
            original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);

            //Can only update the facility
            original.Facility = await context.Facilities.FindAsync(item.Facility.Id);
            original.LastModified = DateTime.UtcNow;

            returnResult = await SaveChanges(original);

            return returnResult;
        }

        /// <summary>
        /// A simple helper which executes a query to return a fully attached copy of the cooresponding object from the database.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private async Task<FacilityRegistryUser> GetAttachedOriginal(FacilityRegistryUser item)
        {
            FacilityRegistryUser original = null;

            // Each check runs before any query, so a bad item never reaches the database.
            if (item != null && item.Facility != null && item.RegistryUser != null && item.Facility.Id > 0 && item.RegistryUser.Id > 0)
            {
                // Unlike the list query this one is tracked, so changes made by Update are picked
                // up by SaveChanges.
                original = await dbSet.FirstOrDefaultAsync(f =>
                    f.Facility.Id == item.Facility.Id && f.RegistryUser.Id == item.RegistryUser.Id);
            }

            return original;
        }


        /// <summary>
        /// Get the Non-queried base list
        /// </summary>
        /// <returns></returns>
        protected override IQueryable<FacilityRegistryUser> GetBaseListQuery()
        {
            IQueryable<FacilityRegistryUser> returnResult;

            if (BaseQuery == null)
            {
                // No-tracking with both navigations loaded, for read-only lists such as
                // ReadAllUsers.
                returnResult = dbSet
                    .AsNoTracking()
                    .Include(p => p.Facility)
                    .Include(p => p.RegistryUser);
            }
            else
            {
                returnResult = BaseQuery;
            }

            return returnResult;
        }
    }
}
