/*
 * The shared read contract behind item repositories. It offers single reads both sync and async,
 * full and paged lists, an existence check and a dependents check.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Repository
{
    public interface IItemReadRepository<T> where T : class
    {
        Task<ItemResult<T>> ReadAsync(int id);
        ItemResult<T> Read(int id);

        ListResult<T> ReadAll();
        PagedListResult<T> ReadPage(int page, int pageSize, ListSortDirection sortDirection);

        /// <summary>
        /// Takes the whole item, so an implementation can match on fields other than the id.
        /// </summary>
        Task<OperationResult> Exists(T item);
        /// <summary>
        /// Answers whether other records depend on the given id.
        /// </summary>
        Task<bool> AnyDependents(int id);
    }
}
