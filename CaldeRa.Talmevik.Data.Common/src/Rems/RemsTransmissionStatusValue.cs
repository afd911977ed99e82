/*
 * Fixed integer codes for REMS transmission status, with Unknown as 0.
 */
namespace CaldeRa.Talmevik.Data.Common.Rems
{
    public enum RemsTransmissionStatusValue
    {
        Unknown = 0,
        Pending = 1,
        Transmitted = 2,
        Accepted = 3
    }
}
