using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.Repository
{
    public interface IRepository
    {
        /// <summary>
        /// Returns the lookup repository for any Lookup type, next to the typed lookup properties
        /// below.
        /// </summary>
        Lookups.ILookupRepository<T> GetLookupRepository<T>() where T : Lookup;

        /// <summary>
        /// A settable current user and facility are kept on the repository object, so
        /// implementations can read that context without it being passed to each call.
        /// </summary>
        RegistryUser CurrentUser { get; set; }
        Facilities.Facility CurrentFacility { get; set; }

        /// <summary>
        /// Each property gives one repository. Lookup tables use ILookupRepository of their type,
        /// while entities with more behavior use their own interfaces.
        /// </summary>
        Alerts.IAlertRepository Alerts { get; set; }
        AdHocReports.IAdHocReportsRepository AdHocReports { get; set; }
        /// <summary>
        /// Applications are served by the DrabeTros repository under this name.
        /// </summary>
        DrabeTros.IDrabeTrosRepository Applications { get; set; }
        /// <summary>
        /// CodeSets, Genders and the other ILookupRepository properties only read, with no create
        /// or update.
        /// </summary>
        Lookups.ILookupRepository<CodeSet> CodeSets { get; set; }
        Lookups.ILookupRepository<OverrideCodes.OverrideCode> OverrideCodes { get; set; }
        Lookups.ILookupRepository<PrescriberOverrideCodes.PrescriberOverrideCode> PrescriberOverrideCodes { get; set; }
        Contacts.IContactsRepository Contacts { get; set; }
        Lookups.ILookupRepository<Deas.DeaVerificationStatus> DeaVerificationStatus { get; set; }
        DeletedItems.IDeletedItemsRepository Deletes { get; set; }
        IDiagnosisCodesRepository DiagnosisCodes { get; set; }
        Facilities.IFacilitiesRepository Facilities { get; set; }
        Lookups.ILookupRepository<Patients.Gender> Genders { get; set; }
        Lookups.ILookupRepository<Contacts.ContactType> ContactTypes { get; set; }
        Lookups.ILookupRepository<Patients.FileLocation> FileLocations { get; set; }
        Lookups.ILookupRepository<Patients.Ethnicity> Ethnicities { get; set; }
        Lookups.ILookupRepository<Facilities.FacilityType> FacilityTypes { get; set; }
        LogEntries.ILogEntriesRepository LogEntries { get; set; }
        Medications.IMedicationsRepository Medications { get; set; }
        TalmevikRequests.ITalmevikRequestsRepository TalmevikRequests { get; set; }
        PatientDiagnoses.IPatientDiagnosesRepository PatientDiagnoses { get; set; }
        Patients.IPatientsRepository Patients { get; set; }
        Lookups.ILookupRepository<RegistryPermission> Permissions { get; set; }
        Pharmacies.IPharmaciesRepository Pharmacies { get; set; }
        Lookups.ILookupRepository<PhoneNumberType> PhoneNumberTypes { get; set; }
        IPrescribersRepository Prescribers { get; set; }
        Prescriptions.IPrescriptionsRepository Prescriptions { get; set; }
        Lookups.ILookupRepository<Prescriptions.PrescriptionStatus> PrescriptionStatus { get; set; }
        Lookups.ILookupRepository<Patients.Race> Races { get; set; }
        ClozapineTreatments.IClozapineTreatmentsRepository ClozapineTreatments { get; set; }
        ClozapineSettings.IClozapineSettingsRepository ClozapineSettings { get; set; }
        RemsPatientEnrollments.IRemsPatientEnrollmentsRepository RemsPatientEnrollments { get; set; }
        RemsPharmacyEnrollments.IRemsPharmacyEnrollmentsRepository RemsPharmacyEnrollments { get; set; }
        RemsAncLabReports.IRemsAncLabReportsRepository RemsAncLabReports { get; set; }
        Roles.IRolesRepository Roles { get; set; }
        SpecialConditions.ISpecialConditionsRepository SpecialConditions { get; set; }
        /// <summary>
        /// StopCodes uses the generic read-only contract instead of a dedicated interface.
        /// </summary>
        IItemReadRepository<StopCodes.StopCode> StopCodes { get; set; }
        TestResults.ITestResultsRepository TestResults { get; set; }
        Lookups.ILookupRepository<ClozapineTreatments.TreatmentStatus> TreatmentStatus { get; set; }
        /// <summary>
        /// Users serves registry users, and FacilityRegistryUsers further down serves their links
        /// to facilities.
        /// </summary>
        IRegistryUsersRepository Users { get; set; }
        SecurityEvents.ISecurityEventsRepository SecurityEvents { get; set; }
        FacilityRegistryUsers.IFacilityRegistryUsersRepository FacilityRegistryUsers { get; set; }
        ReleaseNotes.IReleaseNoteRepository ReleaseNotes { get; set; }
        /// <summary>
        /// HL7 message dumps are reached here through IHl7MessagesRepository.
        /// </summary>
        IHl7MessagesRepository HL7Messages { get; set; }
    }
}
