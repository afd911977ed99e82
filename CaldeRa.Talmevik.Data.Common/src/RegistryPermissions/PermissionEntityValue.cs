/*
 * Permission entity codes with fixed integers, None being 0.
 */
namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public enum PermissionEntityValue
    {
        None = 0, Facilities = 1, Patients = 2, Prescribers = 3, Etc = 4
    }
}
