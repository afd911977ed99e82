/*
 * Numbering starts at 1, so 0, the default of an unset field, is not a named status.
 */
namespace CaldeRa.Talmevik.Data.Common.RegistryUsers
{
    public enum RegistryUserStatusValue
    {
        New = 1,
        Denied = 2,
        Active = 3,
        Inactive = 4
    }
}
