/*
 * Operations for email addresses held under a parent Id. Create, update and delete are
 * asynchronous, while the lookup by address string runs synchronously.
 */
using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.EmailAddresses
{
    public interface IEmailAddresses
    {
        Task<OperationResult> CreateEmailAddress(int parentId, EmailAddress emailAddress);

        Task<OperationResult> UpdateEmailAddress(int parentId, EmailAddress emailAddress);

        Task<OperationResult> DeleteEmailAddress(int parentId, int emailAddressId);
        
        ItemResult<EmailAddress> GetEmailAddress(string emailAddress);
    }
}
