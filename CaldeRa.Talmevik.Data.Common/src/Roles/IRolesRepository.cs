/*
 * The repository contract for roles. It adds a filtered paged read and creation scoped to a
 * facility.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Roles
{
    public interface IRolesRepository : IItemRepository<Role>
    {
        /// <summary>
        /// The IsFacilityRole flag picks between facility roles and other roles.
        /// </summary>
        PagedListResult<Role> ReadFacilityRoles(bool IsFacilityRole, int page, int pageSize, ListSortDirection sortDirection);
        /// <summary>
        /// Creates the role tied to the given facility.
        /// </summary>
        Task<ItemResult<Role>> CreateFacilityRole(int facilityId, Role item);
    }
}
