/*
 * Sets fixed integer codes for how a prescriber is contacted; Email is 0.
 */
namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    public enum ContactPreferenceValue
    {
        Email = 0,
        Fax = 1
    }
}
