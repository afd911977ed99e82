/*
 * Operations that link a parent record to facilities by Id: associate, disassociate, or edit a
 * link with an active flag.
 */
using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.Facilities
{
    public interface IFacilities
    {
        Task<OperationResult> AssociateFacility(int parentId, int facilityId);

        Task<OperationResult> DisassociateFacility(int parentId, int facilityId);

        Task<OperationResult> EditFacility(int parentId, int facilityId, bool facActive);
    }
}
