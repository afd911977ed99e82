using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    /// <summary>
    /// Repository for patients; it can be looked up by SSN and has separate uniqueness checks for
    /// SSN, REMS id and Talmevik id.
    /// </summary>
    public interface IPatientsRepository : IItemRepository<Patient>, IItemReadRepository<Patient>
    {
        PagedListResult<Patient> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir);
        Task<ItemResult<Patient>> ReadItem(string ssn);
        OperationResult SsnExists(string ssn);
        OperationResult RemsIdExists(string remsId);
        OperationResult TalmevikIdExists(string talmevikId);
        /// <summary>
        /// A separate read used when a patient is being deleted.
        /// </summary>
        Task<ItemResult<Patient>> ReadForDelete(int id);
    }
}
