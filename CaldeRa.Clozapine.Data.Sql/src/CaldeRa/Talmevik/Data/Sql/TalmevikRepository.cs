/*
 * Gathers the registry's data access repositories behind one IRepository object, built on a single
 * IRegistryContext that the constructor hands to every repository it creates. Plain lookup tables
 * are served by the generic LookupRepository<T>, while entities with their own behaviour get
 * dedicated repository classes. CurrentUser and CurrentFacility are not stored here but read and
 * written straight through to that shared context, so setting them affects every repository built
 * on it, for example ItemRepository.Create, which refuses to save without a current user.
 * GetLookupRepository builds further lookup repositories on demand over the same context.
 */
using System.Linq;


namespace CaldeRa.Talmevik.Data.Sql
{
    using CaldeRa.Clozapine.Data.Sql;
    using CaldeRa.Clozapine.Data.Sql.Patients;
    using CaldeRa.Talmevik.Data.Common.Alerts;
    using CaldeRa.Talmevik.Data.Common.AdHocReports;
    using CaldeRa.Talmevik.Data.Common.Contacts;
    using CaldeRa.Talmevik.Data.Common.DeletedItems;
    using CaldeRa.Talmevik.Data.Common.Facilities;
    using CaldeRa.Talmevik.Data.Common.Lookups;
    using CaldeRa.Talmevik.Data.Common.Medications;
    using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
    using CaldeRa.Talmevik.Data.Common.TalmevikRequests;
    using CaldeRa.Talmevik.Data.Common.OverrideCodes;
    using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
    using CaldeRa.Talmevik.Data.Common.Patients;
    using CaldeRa.Talmevik.Data.Common.Pharmacies;
    using CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes;
    using CaldeRa.Talmevik.Data.Common.Prescribers;
    using CaldeRa.Talmevik.Data.Common.Prescriptions;
    using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
    using CaldeRa.Talmevik.Data.Common.Repository;
    using CaldeRa.Talmevik.Data.Common.RegistryUsers;
    using CaldeRa.Talmevik.Data.Common.TestResults;
    using CaldeRa.Talmevik.Data.Common.SecurityEvents;
    using CaldeRa.Talmevik.Data.Common.DrabeTros;
    using CaldeRa.Clozapine.Data.Sql.Contacts;
    using CaldeRa.Clozapine.Data.Sql.DeletedItems;
    using CaldeRa.Clozapine.Data.Sql.Facilities;
    using CaldeRa.Clozapine.Data.Sql.Medications;
    using CaldeRa.Clozapine.Data.Sql.DiagnosisCodes;
    using CaldeRa.Clozapine.Data.Sql.PatientDiagnoses;
    using CaldeRa.Clozapine.Data.Sql.Prescribers;
    using CaldeRa.Clozapine.Data.Sql.Prescriptions;
    using CaldeRa.Clozapine.Data.Sql.Roles;
    using CaldeRa.Clozapine.Data.Sql.RegistryUsers;
    using CaldeRa.Clozapine.Data.Sql.TestResults;
    using CaldeRa.Clozapine.Data.Sql.SecurityEvents;
    using CaldeRa.Clozapine.Data.Sql.DrabeTros;
    using CaldeRa.Talmevik.Data.Common.Roles;
    using CaldeRa.Talmevik.Data.Common.LogEntries;
    using CaldeRa.Clozapine.Data.Sql.LogEntries;
    using CaldeRa.Talmevik.Data.Common.ClozapineSettings;
    using CaldeRa.Clozapine.Data.Sql.ClozapineSettings;
    using CaldeRa.Talmevik.Data.Common.ReleaseNotes;
    using CaldeRa.Clozapine.Data.Sql.ReleaseNotes;
    using CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments;
    using CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments;
    using CaldeRa.Talmevik.Data.Common.RemsAncLabReports;
    using CaldeRa.Talmevik.Data.Common.StopCodes;
    using CaldeRa.Clozapine.Data.Sql.StopCodes;
    using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
    using CaldeRa.Clozapine.Data.Sql.ClozapineTreatments;
    using CaldeRa.Talmevik.Data.Common.SpecialConditions;
    using CaldeRa.Clozapine.Data.Sql.SpecialConditions;
    using CaldeRa.Clozapine.Data.Sql.Pharmacies;
    using CaldeRa.Talmevik.Data.Common.Hl7Messages;
    using CaldeRa.Clozapine.Data.Sql.HL7Messages;
    using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
    using CaldeRa.Clozapine.Data.Sql.FacilityRegistryUsers;

    public class TalmevikRepository : IRepository
    {
        /// <summary>
        /// Kept after construction so GetLookupRepository and the CurrentUser and CurrentFacility
        /// pass-throughs reach the same context instance the repositories were given.
        /// </summary>
        private IRegistryContext context { get; set; }

        /// <summary>
        /// Builds each repository eagerly on the shared context. Alerts, AdHocReports,
        /// TalmevikRequests, RemsPatientEnrollments, RemsPharmacyEnrollments, RemsAncLabReports,
        /// HL7MessageStatus, HL7MessageType and ReleaseNote are not assigned here, so they stay
        /// null unless a caller sets them.
        /// </summary>
        public TalmevikRepository(IRegistryContext ctx)
        {
            this.context = ctx;

            // Every repository is handed the same ctx instance, so they all read and save through
            // one context and see one current user; giving them separate contexts would split that
            // state.
            this.Patients = new PatientsRepository(ctx);
            // Permissions goes through the generic lookup repository, so it offers only what
            // ILookupRepository<RegistryPermission> exposes, unlike Roles and Users below, which
            // have their own repository classes.
            this.Permissions = new LookupRepository<RegistryPermission>(ctx);
            this.Roles = new RolesRepository(ctx);
            this.Users = new RegistryUsersRepository(ctx);
            this.Credentials = new LookupRepository<Credential>(ctx);
            this.Genders = new LookupRepository<Gender>(ctx);
            this.ContactTypes = new LookupRepository<ContactType>(ctx);
            this.TreatmentStatus = new LookupRepository<TreatmentStatus>(ctx);
            this.Deletes = new DeletedItemsRepository(ctx);
            this.Facilities = new FacilitiesRepository(ctx);
            this.FacilityTypes = new LookupRepository<FacilityType>(ctx);
            this.Pharmacies = new PharmaciesRepository(ctx);
            this.Medications = new MedicationsRepository(ctx);
            this.Prescribers = new PrescribersRepository(ctx);
            // DeaVerificationStatus and PhoneNumberType are written with full namespaces because
            // their namespaces are not imported at the top of the file.
            this.DeaVerificationStatus = new LookupRepository<CaldeRa.Talmevik.Data.Common.Deas.DeaVerificationStatus>(ctx);
            this.Ethnicities = new LookupRepository<Ethnicity>(ctx);
            this.Races = new LookupRepository<Race>(ctx);
            this.PhoneNumberTypes = new LookupRepository<CaldeRa.Talmevik.Data.Common.PhoneNumbers.PhoneNumberType>(ctx);
            this.DiagnosisCodes = new DiagnosisCodesRepository(ctx);
            this.CodeSets = new LookupRepository<CodeSet>(ctx);
            this.PatientDiagnoses = new PatientDiagnosesRepository(ctx);
            this.TestResults = new TestResultsRepository(ctx);
            this.PrescriptionStatus = new LookupRepository<PrescriptionStatus>(ctx);
            this.Prescriptions = new PrescriptionsRepository(ctx);
            // The Applications property is backed by DrabeTrosRepository, so the property name and
            // the repository type differ; search for either when tracing its use.
            this.Applications = new DrabeTrosRepository(ctx);
            this.ClozapineTreatments = new ClozapineTreatmentsRepository(ctx);
            // StopCodes is declared as IItemReadRepository<StopCode>, so callers reach only the
            // read operations of that interface through this property.
            this.StopCodes = new StopCodesRepository(ctx);
            this.SpecialConditions = new SpecialConditionsRepository(ctx);
            this.Contacts = new ContactsRepository(ctx);
            this.FileLocations = new LookupRepository<FileLocation>(ctx);
            this.LogEntries = new LogEntriesRepository(ctx);
            this.ClozapineSettings = new ClozapineSettingsRepository(ctx);
            this.OverrideCodes = new LookupRepository<OverrideCode>(ctx);
            this.PrescriberOverrideCodes = new LookupRepository<PrescriberOverrideCode>(ctx);
            this.SecurityEvents = new SecurityEventsRepository(ctx);
            this.FacilityRegistryUsers = new FacilityRegistryUsersRepository(ctx);
            // Only ReleaseNotes is filled here; the separate ReleaseNote property of the same
            // interface type is independent and holds no reference to this instance unless a
            // caller assigns one.
            this.ReleaseNotes = new ReleaseNoteRepository(ctx);
            this.HL7Messages = new HL7MessagesRepository(ctx);
        }


        /// <summary>
        /// Builds a new LookupRepository&lt;T&gt; on every call instead of returning one of the
        /// properties, so GetLookupRepository&lt;Gender&gt;() and Genders are distinct objects over
        /// the same context. It also serves lookup types that have no property on this class.
        /// </summary>
        public ILookupRepository<T> GetLookupRepository<T>() where T : CaldeRa.Talmevik.Data.Common.Lookup
        {
            return new LookupRepository<T>(this.context);
        }



        #region IRepository Members

        /// <summary>
        /// Every property has a public setter, so a caller can replace any repository the
        /// constructor built or fill one it left null; this class does no null check before handing
        /// them out.
        /// </summary>
        public CaldeRa.Talmevik.Data.Common.Alerts.IAlertRepository Alerts { get; set; }

        public CaldeRa.Talmevik.Data.Common.AdHocReports.IAdHocReportsRepository AdHocReports { get; set; }

        public CaldeRa.Talmevik.Data.Common.DrabeTros.IDrabeTrosRepository Applications { get; set; }

        public ILookupRepository<CodeSet> CodeSets { get; set; }

        public ILookupRepository<OverrideCode> OverrideCodes { get; set; }

        public ILookupRepository<PrescriberOverrideCode> PrescriberOverrideCodes { get; set; }

        public CaldeRa.Talmevik.Data.Common.Contacts.IContactsRepository Contacts { get; set; }

        public ILookupRepository<ContactType> ContactTypes { get; set; }

        public ILookupRepository<Credential> Credentials { get; set; }

        public ILookupRepository<CaldeRa.Talmevik.Data.Common.Deas.DeaVerificationStatus> DeaVerificationStatus { get; set; }

        public IDeletedItemsRepository Deletes { get; set; }

        public IDiagnosisCodesRepository DiagnosisCodes { get; set; }

        public ILookupRepository<Ethnicity> Ethnicities { get; set; }

        public IFacilitiesRepository Facilities { get; set; }

        public ILookupRepository<FacilityType> FacilityTypes { get; set; }

        public ILogEntriesRepository LogEntries { get; set; }

        public IMedicationsRepository Medications { get; set; }

        public ITalmevikRequestsRepository TalmevikRequests { get; set; }

        public IPatientDiagnosesRepository PatientDiagnoses { get; set; }

        public CaldeRa.Talmevik.Data.Common.Patients.IPatientsRepository Patients { get; set; }

        public ILookupRepository<RegistryPermission> Permissions { get; set; }

        public IPharmaciesRepository Pharmacies { get; set; }

        public ILookupRepository<CaldeRa.Talmevik.Data.Common.PhoneNumbers.PhoneNumberType> PhoneNumberTypes { get; set; }

        public IPrescribersRepository Prescribers { get; set; }

        public IPrescriptionsRepository Prescriptions { get; set; }

        public ILookupRepository<PrescriptionStatus> PrescriptionStatus { get; set; }

        public IRegistryUsersRepository Users { get; set; }

        public ILookupRepository<Race> Races { get; set; }

        public IClozapineTreatmentsRepository ClozapineTreatments { get; set; }

        public IClozapineSettingsRepository ClozapineSettings { get; set; }


        public IReleaseNoteRepository ReleaseNotes { get; set; }

        public IRemsPatientEnrollmentsRepository RemsPatientEnrollments { get; set; }

        public IRemsPharmacyEnrollmentsRepository RemsPharmacyEnrollments { get; set; }

        public IRemsAncLabReportsRepository RemsAncLabReports { get; set; }

        public IRolesRepository Roles { get; set; }

        public ISpecialConditionsRepository SpecialConditions { get; set; }

        public IItemReadRepository<StopCode> StopCodes { get; set; }

        public ITestResultsRepository TestResults { get; set; }

        public ILookupRepository<Gender> Genders { get; set; }

        public ILookupRepository<TreatmentStatus> TreatmentStatus { get; set; }

        public ISecurityEventsRepository SecurityEvents { get; set; }

        public IFacilityRegistryUsersRepository FacilityRegistryUsers { get; set; }

        public CaldeRa.Talmevik.Data.Common.ReleaseNotes.IReleaseNoteRepository ReleaseNote { get; set; }

        public ILookupRepository<HL7MessageStatus> HL7MessageStatus { get; set; }

        public ILookupRepository<HL7MessageType> HL7MessageType { get; set; }

        public IHl7MessagesRepository HL7Messages { get; set; }

        /// <summary>
        /// Pass-through to the context with no copy kept here. ItemRepository.Create returns a
        /// failure message while this is null, and Update and Log look the user up by its Id, so it
        /// is set before writes.
        /// </summary>
        public CaldeRa.Talmevik.Data.Common.RegistryUsers.RegistryUser CurrentUser { get { return this.context.CurrentUser; } set { this.context.CurrentUser = value; } }

        /// <summary>
        /// Stored on the context in the same way as CurrentUser; this class applies no check to the
        /// value.
        /// </summary>
        public CaldeRa.Talmevik.Data.Common.Facilities.Facility CurrentFacility { get { return this.context.CurrentFacility; } set { this.context.CurrentFacility = value; } }

        public ILookupRepository<CaldeRa.Talmevik.Data.Common.Patients.FileLocation> FileLocations { get; set; }

        #endregion
    }
}
