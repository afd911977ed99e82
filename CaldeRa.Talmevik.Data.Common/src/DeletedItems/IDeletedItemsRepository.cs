using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.DeletedItems
{
    public interface IDeletedItemsRepository
    {
        /// <summary>
        /// Deleted items are recorded, never updated here.
        /// </summary>
        Task<OperationResult> Create(DeletedItem item);

        /// <summary>
        /// Removes a record again when the delete it was made for fails.
        /// </summary>
        Task<OperationResult> Delete(int id);
    }
}
