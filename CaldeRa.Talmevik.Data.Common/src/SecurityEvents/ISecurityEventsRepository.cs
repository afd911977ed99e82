/*
 * The repository contract for security events. It adds a sorted async paged read and a Log method
 * that records one event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.SecurityEvents
{
    public interface ISecurityEventsRepository : IItemRepository<SecurityEvent>
    {
        Task<PagedListResult<SecurityEvent>> ReadPage(int page, int pageSize, ListSortDirection sortDir);
        /// <summary>
        /// Log takes the event type id, its lookup name and description, free-text details and the
        /// user to record against.
        /// </summary>
        Task<ItemResult<SecurityEvent>> Log(int securityEventId, string securityEventLookupName,
            string securityEventDescription, string eventDetails, RegistryUsers.RegistryUser user);
    }
}
