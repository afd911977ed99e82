/*
 * The repository contract for prescribers. It joins the generic item members with phone, email,
 * DEA and facility handling, and adds DEA lookups and a list by facility.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    public interface IPrescribersRepository : IItemRepository<Prescriber>,
        IPhoneNumbers, IEmailAddresses, Deas.IDeas, Facilities.IFacilities
    {
        /// <summary>
        /// Filters by both last name and station.
        /// </summary>
        Task<PagedListResult<Prescriber>> ReadPage(int page, int pageSize, string searchLast, string searchStation, ListSortDirection sortDir);
        /// <summary>
        /// Pages through Dea records, not prescribers, that match the given DEA text.
        /// </summary>
        Task<PagedListResult<Dea>> ReadDea(int page, int pageSize, string dea);
        /// <summary>
        /// Finds a single prescriber by DEA string, as an overload beside the inherited integer-id
        /// Read.
        /// </summary>
        Task<ItemResult<Prescriber>> Read(string dea);
        Task<ListResult<Prescriber>> GetAllFacilitysPrescribers(int facilityId);
    }
}
