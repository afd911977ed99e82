/*
 * Sets fixed integer codes for phone number types, with Office as 0.
 */
namespace CaldeRa.Talmevik.Data.Common.PhoneNumbers
{
    public enum PhoneNumberTypeValue
    {
        Office = 0,
        Mobile = 1,
        Pager = 2,
        Fax = 3,
        Home = 4,
        Other = 5
    }
}
