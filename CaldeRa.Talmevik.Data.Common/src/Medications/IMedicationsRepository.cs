/*
 * The repository contract for medications. It adds a searchable, sorted paged read to the generic
 * item members.
 */
using System.ComponentModel;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Medications
{
    public interface IMedicationsRepository : IItemRepository<Medication> {

        PagedListResult<Medication> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir);
     
    }
}
