/*
 * The repository contract for registry users. It adds registration, duplicate checks by user name
 * and email, role usage checks and several paged or search reads. Some reads are synchronous and
 * others async, so callers must follow each signature.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.RegistryUsers
{
    public interface IRegistryUsersRepository : IItemRepository<RegistryUser>
    {
        ListResult<RegistryUser> ReadApprovedUsers();

        Task<ItemResult<RegistryUser>> RegisterUser(RegistryUser item);

        /// <summary>
        /// These return an ItemResult holding a user rather than a bool, unlike AnyWithRole below.
        /// </summary>
        Task<ItemResult<RegistryUser>> AnyWithUserName(string username);
        Task<ItemResult<RegistryUser>> AnyWithEmail(string username);

        Task<ItemResult<bool>> AnyWithRole(int roleId);

        /// <summary>
        /// Returns facility and user link records for one facility, sorted by user name or role.
        /// </summary>
        PagedListResult<FacilityRegistryUser> ReadRegistryUsersByFacility
            (int page, int pageSize, ListSortDirection sortDirection, UserSortOptions sort, bool includeInactive, int facilityId);

        /// <summary>
        /// includeInactive decides whether inactive users appear in the page.
        /// </summary>
        PagedListResult<RegistryUser> ReadPage(int page, int pageSize, ListSortDirection sortDirection,
            UserSortOptions sort, bool includeInactive);

        PagedListResult<RegistryUser> ReadAjax(int page, int pageSize, string search);
        /// <summary>
        /// The async search variant that also filters by the given role type string.
        /// </summary>
        Task<PagedListResult<RegistryUser>> ReadAjaxAdmin(int page, int pageSize, string search,
            string usersRoleType);
    }
}
