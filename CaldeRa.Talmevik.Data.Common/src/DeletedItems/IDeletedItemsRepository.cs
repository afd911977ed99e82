using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.DeletedItems
{
    public interface IDeletedItemsRepository
    {
        /// <summary>
        /// Only creation is offered; deleted items are recorded, never updated here.
        /// </summary>
        Task<OperationResult> Create(DeletedItem item);
    }
}
