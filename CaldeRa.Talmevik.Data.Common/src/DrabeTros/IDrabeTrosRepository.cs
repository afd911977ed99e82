/*
 * The repository contract for DrabeTro records. It adds to the generic create, read, update and
 * delete members a path for director review and comments, an SSN uniqueness check and paged
 * listing. Most members are async, but the SSN check, the completeness check and ReadAppPage are
 * synchronous.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    public interface IDrabeTrosRepository : IItemRepository<DrabeTro>
    {
        /// <summary>
        /// Returns a string id; the specialConditions flag is passed through to the implementation.
        /// </summary>
        Task<ItemResult<string>> ReadNextId(bool specialConditions);

        Task<PagedListResult<DrabeTro>> ReadPendingReviews(int page, int pageSize);

        Task<PagedListResult<DrabeTro>> ReadCompletedReviews(int page, int pageSize);

        /// <summary>
        /// Takes only the record id, so the reviewer details must come from the implementation and
        /// not from the caller.
        /// </summary>
        Task<ItemResult<DrabeTro>> UpdateDirectorReview(int appId);

        Task<ItemResult<DrabeTroComment>> AddComment(int appId, string comment);

        /// <summary>
        /// Sets the link to a stored patient after the record has been created.
        /// </summary>
        Task<ItemResult<DrabeTro>> UpdatePatientId(int appId, int patientId);

        OperationResult SsnExists(string ssn);
        /// <summary>
        /// Returns a bare bool, not a result object, so it gives no reason when the answer is
        /// false.
        /// </summary>
        bool ApplicationIsComplete(int id);
        PagedListResult<DrabeTro> ReadAppPage(int page, int pageSize, ListSortDirection sortDirection, string search);
    }
}
