/*
 * Phone number operations that are always scoped to a parent record by parentId.
 */
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.PhoneNumbers
{
    public interface IPhoneNumbers
    {
        /// <summary>
        /// parentId names the record that owns the number.
        /// </summary>
        Task<OperationResult> CreatePhoneNumber(int parentId, PhoneNumber phoneNumber);
        Task<OperationResult> UpdatePhoneNumber(int parentId, PhoneNumber phoneNumber);
        Task<OperationResult> DeletePhoneNumber(int parentId, int phoneNumberId);
    }
}
