/*
 * Sort keys for user lists: 0 is user name and 1 is role.
 */
namespace CaldeRa.Talmevik.Data.Common.RegistryUsers
{
    public enum UserSortOptions
    {
        Username = 0,
        Role = 1
    }
}
