/*
 * Repository contract for contacts that also takes in the facility, pharmacy, email address and
 * phone number operations, so one repository serves a contact and its child records.
 */
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using System.ComponentModel;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.Contacts
{
    public interface IContactsRepository : IItemRepository<Contact>, 
        IItemReadRepository<Contact>, 
        IFacilities,
        IPharmacies,
        IEmailAddresses,
        IPhoneNumbers
    {        
        /// <summary>
        /// Paging takes a page number and size; last name, station and contact type are passed as
        /// text filters.
        /// </summary>
        Task<PagedListResult<Contact>> ReadPage(
            int page, int pageSize, string searchLast, string searchStation, string searchContactType, ListSortDirection sortDir);
        /// <summary>
        /// By default it asks for links not marked deleted and leaves the representative flag
        /// unset.
        /// </summary>
        Task<ListResult<Contact>> ReadPharmacy(int pharmacyId, bool isDeleted = false, bool? isREMSAuthorizedRepresentative = null);
    }
}
