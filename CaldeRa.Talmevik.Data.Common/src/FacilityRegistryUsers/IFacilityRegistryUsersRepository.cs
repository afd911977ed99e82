/*
 * The repository contract for the links between facilities and registry users. It lists the users
 * of a facility and adds or removes an administrator link.
 */
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results; 


namespace CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers
{
    public interface IFacilityRegistryUsersRepository : IItemRepository<FacilityRegistryUser>
    {
        ListResult<FacilityRegistryUser> ReadAllUsers(int facilityID);
        /// <summary>
        /// Takes the parent facility id and a user id and returns the new link record.
        /// </summary>
        Task<ItemResult<FacilityRegistryUser>> Createadmin(int facilityParentId, int userId);
        Task<OperationResult> Removeadministrator(int facilityParentId, int deleteId);
    }
}
