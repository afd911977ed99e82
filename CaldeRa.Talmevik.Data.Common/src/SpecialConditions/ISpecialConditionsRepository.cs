/*
 * The repository contract for special conditions. It adds an async paged read scoped to a single
 * patient.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.SpecialConditions
{
    public interface ISpecialConditionsRepository : IItemRepository<SpecialCondition>
    {
        Task<PagedListResult<SpecialCondition>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection);
    }
}
