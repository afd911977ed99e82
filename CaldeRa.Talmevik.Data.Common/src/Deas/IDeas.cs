/*
 * Create, update and delete operations for DEA records under a parent given by its Id, each
 * returning an OperationResult.
 */
using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.Deas
{
    public interface IDeas
    {
        Task<OperationResult> CreateDea(int parentId, Dea dea);

        Task<OperationResult> UpdateDea(int parentId, Dea dea);

        Task<OperationResult> DeleteDea(int parentId, int deaId);
    }
}
