/*
 * Repository contract for diagnosis codes that adds a list read filtered by code set.
 */
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.DiagnosisCodes
{
    public interface IDiagnosisCodesRepository: IItemRepository<DiagnosisCode>, IItemReadRepository<DiagnosisCode> {
        Task<ListResult<DiagnosisCode>> Read(CodeSetValue codeSet);
    }
}
