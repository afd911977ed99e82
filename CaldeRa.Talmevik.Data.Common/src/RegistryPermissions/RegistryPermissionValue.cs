/*
 * Sets one fixed integer for each registry permission. Values 1 to 42 come in fourteen groups of
 * read, write and delete, one group per entity. From 43 on, entries are read-only except for
 * settings.
 */
namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public enum RegistryPermissionValue
    {
        None = 0,
        /// <summary>
        /// In the 1 to 42 range, (n − 1) % 3 + 1 gives the matching AccessTypeValue: for
        /// WritePatients, 8 gives 7 % 3 + 1 = 2, Write; for DeleteReviews, 42 gives 41 % 3 + 1 = 3,
        /// Delete.
        /// </summary>
        ReadRoles = 1,
        WriteRoles = 2,
        DeleteRoles = 3,
        ReadUsers = 4,
        WriteUsers = 5,
        DeleteUsers = 6,
        ReadPatients = 7,
        WritePatients = 8,
        DeletePatients = 9,
        ReadFacilities = 10,
        WriteFacilities = 11,
        DeleteFacilities = 12,
        ReadPharmacies = 13,
        WritePharmacies = 14,
        DeletePharmacies = 15,
        ReadMasterListItems = 16,
        WriteMasterListItems = 17,
        DeleteMasterListItems = 18,
        ReadPrescribers = 19,
        WritePrescribers = 20,
        DeletePrescribers = 21,
        ReadPrescriptions = 22,
        WritePrescriptions = 23,
        DeletePrescriptions = 24,
        ReadTestResults = 25,
        WriteTestResults = 26,
        DeleteTestResults = 27,
        ReadApplications = 28,
        WriteApplications = 29,
        DeleteApplications = 30,
        ReadClozapineTreatments = 31,
        WriteClozapineTreatments = 32,
        DeleteClozapineTreatments = 33,
        ReadSpecialConditions = 34,
        WriteSpecialConditions = 35,
        DeleteSpecialConditions = 36,
        ReadContacts = 37,
        WriteContacts = 38,
        DeleteContacts = 39,
        ReadReviews = 40,
        WriteReviews = 41,
        DeleteReviews = 42,
        /// <summary>
        /// From here the three-step pattern stops: 43 is read-only, 44 and 45 are the read and
        /// write pair for settings, and 46 to 48 are read-only.
        /// </summary>
        ReadSystemLogs = 43,
        ReadSettings = 44,
        WriteSettings = 45,
        ReadOverrideCodes = 46,
        ReadSecurityEvents = 47,
        ReadHL7Messages = 48,
    }
}
