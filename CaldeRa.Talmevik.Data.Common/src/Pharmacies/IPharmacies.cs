/*
 * Operations on pharmacies held under a parent Id, including their phone numbers and DEA records.
 * Phone and DEA calls take both the parent Id and the pharmacy Id, so each child is addressed
 * through its pharmacy.
 */
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Deas;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.Pharmacies
{
    public interface IPharmacies
    {
        Task<OperationResult> CreatePharmacy(int parentId, Pharmacy pharmacy);

        Task<OperationResult> UpdatePharmacy(int parentId, Pharmacy pharmacy);

        Task<OperationResult> DeletePharmacy(int parentId, int pharmacyId);

        Task<OperationResult> CreatePhoneNumber(int parentId, int pharmacyId, PhoneNumber phoneNumber);

        Task<OperationResult> DeletePhoneNumber(int parentId, int pharmacyId, int phoneNumberId);

        /// <summary>
        /// These DEA methods add a pharmacyId, unlike IDeas, which addresses a DEA by parent Id
        /// alone.
        /// </summary>
        Task<OperationResult> CreateDea(int parentId, int pharmacyId, Dea dea);

        Task<OperationResult> UpdateDea(int parentId, int pharmacyId, Dea dea);

        Task<OperationResult> DeleteDea(int parentId, int pharmacyId, int deaId);
    }
}
