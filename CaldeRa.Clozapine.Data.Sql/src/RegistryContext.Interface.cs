/*
 * Defines the data context contract that the SQL repositories depend on: one entity set per
 * registry table, the signed-in user and facility, and the save and entry-access members of an
 * Entity Framework 6 DbContext. Code such as the clozapine settings repository reads sets through
 * it, uses CurrentUser to stamp edits, and loads navigation properties through Entry before
 * saving.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.AdHocReports;
using CaldeRa.Talmevik.Data.Common.Alerts;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Hl7DemographicsMessages;
using CaldeRa.Talmevik.Data.Common.Hl7LabPharmacyMessages;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PharmacistCertifications;
using CaldeRa.Talmevik.Data.Common.Pharmacists;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.RemsAncLabReports;
using CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments;
using CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments;
using CaldeRa.Talmevik.Data.Common.RemsPrescriberEnrollments;
using CaldeRa.Talmevik.Data.Common.ReleaseNotes;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;
using CaldeRa.Talmevik.Data.Common.SystemAdministrators;
using CaldeRa.Talmevik.Data.Common.TestResults;
using CaldeRa.Talmevik.Data.Common.Brands;
using CaldeRa.Talmevik.Data.Common.Tags;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Clozapine.Data.Sql
{
    public interface IRegistryContext
    {
        /// <summary>
        /// Must be set before any repository update that stamps the modifier; the clozapine
        /// settings Update reads CurrentUser.Id and would throw a NullReferenceException if this
        /// were null.
        /// </summary>
        RegistryUser CurrentUser { get; set; }
        Facility CurrentFacility { get; set; }
        /// <summary>
        /// Property names do not always echo the entity type: Applications holds DrabeTro and
        /// Labelers holds Brand, so search by type when tracing code to sets.
        /// </summary>
        DbSet<DrabeTro> Applications { get; set; }
        DbSet<AdHocReport> AdHocReports { get; set; }
        DbSet<Alert> Alerts { get; set; }
        DbSet<CodeSet> CodeSets { get; set; }
        DbSet<Contact> Contacts { get; set; }
        DbSet<ContactType> ContactTypes { get; set; }
        DbSet<DiagnosisCode> DiagnosisCodes { get; set; }
        /// <summary>
        /// Some set names are singular, such as this one and those ending in Status or Type, while
        /// most are plural, so use the exact member name when referencing them.
        /// </summary>
        DbSet<DeaVerificationStatus> DeaVerificationStatus { get; set; }
        DbSet<Facility> Facilities { get; set; }
        DbSet<Hl7DemographicsMessage> Hl7DemographicsMessages { get; set; }
        DbSet<Hl7LabPharmacyMessage> Hl7LabPharmacyMessage { get; set; }
        DbSet<Brand> Labelers { get; set; }
        DbSet<LogEntry> LogEntries { get; set; }
        DbSet<Medication> Medications { get; set; }
        DbSet<PatientDiagnosis> PatientDiagnoses { get; set; }
        DbSet<Patient> Patients { get; set; }
        DbSet<Tag> Tags { get; set; }
        DbSet<Gender> Genders { get; set; }
        DbSet<ClozapineSetting> ClozapineSettings { get; set; }
        DbSet<TreatmentStatus> TreatmentStatus { get; set; }
        DbSet<RegistryPermission> Permissions { get; set; }
        DbSet<Pharmacy> Pharmacies { get; set; }
        DbSet<PharmacistCertification> PharmacistCertifications { get; set; }
        DbSet<Pharmacist> Pharmacists { get; set; }
        DbSet<PhoneNumber> PhoneNumbers { get; set; }
        DbSet<PhoneNumberType> PhoneNumberTypes { get; set; }
        DbSet<Prescriber> Prescribers { get; set; }
        DbSet<Prescription> Prescriptions { get; set; }
        DbSet<PrescriptionStatus> PrescriptionStatus { get; set; }
        DbSet<RegistryUser> RegistryUsers { get; set; }
        DbSet<FacilityRegistryUser> FacilityRegistryUsers { get; set; }
        DbSet<ClozapineTreatment> ClozapineTreatments { get; set; }
        DbSet<RemsAncLabReport> RemsAncLabReports { get; set; }
        DbSet<RemsPatientEnrollment> RemsPatientEnrollments { get; set; }
        DbSet<RemsPharmacyEnrollment> RemsPharmacyEnrollments { get; set; }
        DbSet<RemsPrescriberEnrollment> RemsPrescriberEnrollments { get; set; }
        DbSet<Role> Roles { get; set; }
        DbSet<SpecialCondition> SpecialConditions { get; set; }
        DbSet<FileLocation> FileLocations { get; set; }
        DbSet<TestResult> TestResults { get; set; }
        /// <summary>
        /// Has the same signature as EF6 DbContext.SaveChangesAsync, whose result is the number of
        /// state entries written, so a DbContext subclass can satisfy it unchanged.
        /// </summary>
        Task<int> SaveChangesAsync();
        /// <summary>
        /// Reaches a mapped entity set by type, for generic code that cannot name one of the
        /// properties above.
        /// </summary>
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
        /// <summary>
        /// Untyped overload, for callers that hold the entity only as an object.
        /// </summary>
        DbEntityEntry Entry(object entity);
        /// <summary>
        /// C# binds a typed entity argument to this overload, as in the settings repository's Entry
        /// call; it supports lambda-based property access as well as string names.
        /// </summary>
        DbEntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;
        DbSet<SecurityEvent> SecurityEvents { get; set; }
        DbSet<SecurityEventType> SecurityEventType { get; set; }
        DbSet<SystemAdministrator> SystemAdministrators { get; set; }
        DbSet<ReleaseNote> ReleaseNotes { get; set; }
        DbSet<RegistryUserStatus> RegistryUserStatus { get; set; }

        /// <summary>
        /// Interface member order carries no meaning, so sets declared after the methods, like
        /// these, are implemented the same way as the rest.
        /// </summary>
        DbSet<HL7MessageParsed> HL7MessagesParsed { get; set; }
        DbSet<Hl7MessageDump> Hl7MessageDumps { get; set; }
        DbSet<HL7MessageStatus> HL7MessageStatus { get; set; }
        DbSet<HL7MessageType> HL7MessageTypes { get; set; }
    }

}
