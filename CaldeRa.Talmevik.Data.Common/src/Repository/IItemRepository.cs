/*
 * Extends the read contract with create, update and delete.
 */
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Repository
{
    public interface IItemRepository<T> : IItemReadRepository<T> where T : class
    {
        Task<ItemResult<T>> Create(T item);
        Task<ItemResult<T>> Update(T item);
        /// <summary>
        /// Delete is offered both by item and by id.
        /// </summary>
        Task<OperationResult> Delete(T item);
        Task<OperationResult> Delete(int id);
    }
}
