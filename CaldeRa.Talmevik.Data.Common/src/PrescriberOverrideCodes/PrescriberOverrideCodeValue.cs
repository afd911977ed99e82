/*
 * Sets fixed integer codes for prescriber override reasons.
 */
namespace CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes
{
    public enum PrescriberOverrideCodeValue
    {
        // reason for the override code
        None = 0,
        WeatherRelatedCondition = 1,
        MailOrderDelay = 2,
        InpatientGoingOnLeave = 3,
        IpOrderOverride = 4
    }
}
