/*
 * Access levels with fixed integers from None = 0 to Delete = 3.
 */
namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public enum AccessTypeValue
    {
        None = 0, Read = 1, Write = 2, Delete= 3
    }
}
