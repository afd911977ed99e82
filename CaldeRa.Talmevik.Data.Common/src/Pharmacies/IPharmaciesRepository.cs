/*
 * The repository contract for pharmacies. It joins the generic item members with DEA and phone
 * number handling and adds a searchable paged read.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Pharmacies
{
    public interface IPharmaciesRepository : IItemRepository<Pharmacy>, IDeas, IPhoneNumbers
    {
        PagedListResult<Pharmacy> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir);
        /// <summary>
        /// Answers whether any pharmacy has the given facility as its parent.
        /// </summary>
        Task<bool> AnyWithParent(int facilityId);
    }
}
