/*
 * A generic read-only contract for lookup tables, limited to types derived from Lookup.
 */
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Lookups
{
    public interface ILookupRepository <T> where T : Lookup
    {
        ItemResult<T> Read(int id);
        ListResult<T> ReadAll();
        PagedListResult<T> ReadPage(int page, int pageSize);
        /// <summary>
        /// An overload of ReadPage that adds a search string in front of the paging arguments.
        /// </summary>
        PagedListResult<T> ReadPage(string search, int page, int pageSize);
    }
}
