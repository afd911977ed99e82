/*
 * Setting names whose numbers match ClozapineSettingName Ids, starting at 1.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineSettings
{
    public enum ClozapineSettingNameValue
    {
        DowntimeNotificationMessage = 1,
        VASecurityNoticeSignInMessage = 2,
    }
}
