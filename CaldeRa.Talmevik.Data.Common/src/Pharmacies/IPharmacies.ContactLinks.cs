/*
 * Links contacts to pharmacies. A contact can be linked with or without the REMS authorized
 * representative flag, and that flag has its own removal method.
 */
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Pharmacies
{
    /// <summary>
    /// Interface describing declaration about the association for pharmacies
    /// </summary>
    public interface IPharmacies
    {
        /// <summary>
        /// The flag is optional and defaults to false, so callers that leave it out create a plain
        /// link.
        /// </summary>
        Task<OperationResult> AssociatePharmacy(int contactId, int pharmacyId, bool isREMSAuthorizedRepresentative = false);
        Task<OperationResult> DisassociatePharmacy(int id, int deleteContactPharmId);
        /// <summary>
        /// Removes only the representative role for the contact and pharmacy pair, kept apart from
        /// DisassociatePharmacy.
        /// </summary>
        Task<OperationResult> DisassociateREMSAuthorizedRepresentative(int contactId, int pharmacyId);
    }
}
