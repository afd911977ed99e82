/*
 * The repository contract for patient diagnoses. It adds an async paged read scoped to a single
 * patient.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.PatientDiagnoses
{
    public interface IPatientDiagnosesRepository : IItemRepository<PatientDiagnosis>
    {
        /// <summary>
        /// patientId comes first, so paging only covers that one patient's diagnoses.
        /// </summary>
        Task<PagedListResult<PatientDiagnosis>> ReadPage(int patientId, int page, int pageSize, ListSortDirection sortDirection);
    }
}
