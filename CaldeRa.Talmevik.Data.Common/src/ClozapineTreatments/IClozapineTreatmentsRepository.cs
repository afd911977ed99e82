/*
 * Repository contract for clozapine treatments that adds a paged read of one patient's treatments
 * in a sort direction the caller picks.
 */
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using System.ComponentModel;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public interface IClozapineTreatmentsRepository : IItemRepository<ClozapineTreatment>,
        IItemReadRepository<ClozapineTreatment>
    {
        /// <summary>
        /// Only the direction is passed in; the sort key is left to the implementation.
        /// </summary>
        Task<PagedListResult<ClozapineTreatment>> ReadPage(int patientId, int page, int pageSize,
            ListSortDirection sortDirection);
    }
}
