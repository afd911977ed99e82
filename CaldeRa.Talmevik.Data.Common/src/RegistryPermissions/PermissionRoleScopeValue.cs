namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    /// <summary>
    /// Scope of a permission: one facility, all facilities, or central-office data.
    /// </summary>
    public enum PermissionRoleScopeValue
    {
        /// <summary>
        /// Placeholder value
        /// </summary>
        None = 0,

        /// <summary>
        /// This permission operates solely on entities related to a single facility.  
        /// Example permission: Read Facility Roles
        /// </summary>
        OneFacility = 1,

        /// <summary>
        /// This permission can operate on entities which may or may not be directly related to a single facility.
        /// For readies, this means records which are not directly with a facility. This includes entities directly 
        /// related to a facility but not to any particular, e.g. patients who have never been prescribed clozapine,
        /// or clozapine treatments that were initiated outside of any particular facility.
        /// </summary>
        AllFacilities = 2,

        /// <summary>
        /// This permission pertains to data managed by the Central Office
        /// Example permission: WriteMasterListItem
        ///          (and all other permissions pertaining to the lookup repositories)
        /// </summary>
        Talmevik = 3
    }
}
