/*
 * Sets the HL7 message type and status codes and the repository contract for stored message dumps.
 * Explicit numbers fix each enum value's integer, so reordering members does not change what they
 * mean.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Data.Common.Hl7Messages
{
    public enum Hl7MessageTypeValue
    {
        Demographics = 0,
        LabPharmacy = 1,
    }

    public enum HL7MessageStatusValue
    {
        Processed = 0,
        Pending = 1,
        Error = 2,
    }

    public interface IHl7MessagesRepository : IItemRepository<Hl7MessageDump>
    {
        /// <summary>
        /// ReceivedDate is a non-nullable DateTime, so callers always pass a date even when no date
        /// filter is wanted.
        /// </summary>
        PagedListResult<Hl7MessageDump> ReadAllIndex(int page, int pageSize, ListSortDirection sortDir, string searchMessageType, DateTime ReceivedDate);
    }
}
