/*
 * The repository contract for prescriptions. It adds an async paged read scoped to a single
 * patient.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Prescriptions
{
 
    public interface IPrescriptionsRepository : IItemRepository<Prescription>
    {
        Task<PagedListResult<Prescription>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection);
    }
}
