/*
 * The repository contract for system administrators.
 */
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.SystemAdministrators
{
    public interface ISystemAdministratorsRepository : IItemRepository<SystemAdministrator>
    {
        /// <summary>
        /// Overloads the inherited parameterless ReadAll with an async version that takes a user
        /// id.
        /// </summary>
        Task<ListResult<SystemAdministrator>> ReadAll(int userID);
    }
}
