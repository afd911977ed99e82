/*
 * The repository contract for facilities. It adds parent and child queries, a lookup by station
 * string and lists of related facilities to the generic item members, and it takes DEA handling
 * from Deas.IDeas.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Facilities
{
    public interface IFacilitiesRepository : IItemRepository<Facility>, Deas.IDeas
    {
        /// <summary>
        /// Takes search before page and pageSize, unlike ReadPage below, so positional arguments
        /// must follow each signature.
        /// </summary>
        PagedListResult<Facility> ReadParents(string search, int page, int pageSize);
        /// <summary>
        /// Answers whether any facility has this one as its parent.
        /// </summary>
        Task<bool> AnyChildren(int facilityId);
        PagedListResult<Facility> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir);
        Task<ItemResult<Facility>> ReadAsync(string station);
        Task<ListResult<Facility>> GetAllRelatedFacilitiesAsync(int facilityId);
        Task<ListResult<Facility>> GetAllPrescribersFacilitiesAsync(int prescriberId);
    }
}
