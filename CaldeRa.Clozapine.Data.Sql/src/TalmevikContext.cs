/*
 * Maps the registry's entity types to a database through Entity Framework 6, reading the
 * connection from the configuration entry named TalmevikContext. The constructor registers an
 * initializer that creates the schema only if the database is missing. Each DbSet property exposes
 * one entity type for queries and inserts. OnModelCreating switches off EF's cascade-delete
 * conventions and re-applies [Column] attributes. It then declares each relationship, including
 * exactly which deletes cascade. CurrentUser and CurrentFacility are plain settable values for
 * callers, and nothing in this class reads them.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

using CaldeRa.Talmevik.Data.Common.AdHocReports;
using CaldeRa.Talmevik.Data.Common.Alerts;
using CaldeRa.Talmevik.Data.Common.Brands;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Hl7DemographicsMessages;
using CaldeRa.Talmevik.Data.Common.Hl7LabPharmacyMessages;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.PharmacistCertifications;
using CaldeRa.Talmevik.Data.Common.Pharmacists;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.ReleaseNotes;
using CaldeRa.Talmevik.Data.Common.RemsAncLabReports;
using CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments;
using CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments;
using CaldeRa.Talmevik.Data.Common.RemsPrescriberEnrollments;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;
using CaldeRa.Talmevik.Data.Common.StopCodes;
using CaldeRa.Talmevik.Data.Common.SystemAdministrators;
using CaldeRa.Talmevik.Data.Common.Tags;
using CaldeRa.Talmevik.Data.Common.TestResults;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Clozapine.Data.Sql
{
    /// <summary>
    /// The unit of work behind IRegistryContext. The explicit Entry implementation at the end
    /// forwards to DbContext.Entry, so callers holding only the interface can still reach
    /// change-tracking state.
    /// </summary>
    public class TalmevikContext : DbContext, IRegistryContext
    {
        /// <summary>
        /// The "name=" form makes EF look up a connection string with exactly this name in the
        /// application configuration, and it throws on first use if none exists.
        /// </summary>
        public TalmevikContext() : base("name=TalmevikContext")
        {
            // SetInitializer is static and keyed by context type, so each construction
            // re-registers the same strategy. The database is created on first use only when
            // absent, and an existing database is never altered to match later model changes.
            Database.SetInitializer(new CreateDatabaseIfNotExists<TalmevikContext>());
        }

        /// <summary>
        /// Neither property is a DbSet, so EF neither maps nor saves them. They stay null until a
        /// caller assigns them, and their values last only as long as this context instance.
        /// </summary>
        public RegistryUser CurrentUser { get; set; }
        public Facility CurrentFacility { get; set; }

        /// <summary>
        /// EF6 assigns an instance to every DbSet property with a public setter when the context is
        /// built. Marking them virtual lets a subclass or a test double replace them.
        /// </summary>
        public virtual DbSet<AdHocReport> AdHocReports { get; set; }
        public virtual DbSet<Alert> Alerts { get; set; }
        /// <summary>
        /// EF6 names tables from the entity type, not the property. This set is exposed as
        /// Applications but maps to the table derived from DrabeTro.
        /// </summary>
        public virtual DbSet<DrabeTro> Applications { get; set; }
        public virtual DbSet<CodeSet> CodeSets { get; set; }
        public virtual DbSet<Contact> Contacts { get; set; }
        public virtual DbSet<ContactPharmacy> ContactPharmacies { get; set; }
        public virtual DbSet<Credential> Credentials { get; set; }
        public virtual DbSet<ContactType> ContactTypes { get; set; }
        public virtual DbSet<DeaVerificationStatus> DeaVerificationStatus { get; set; }
        public virtual DbSet<DeletedItem> DeletedItems { get; set; }
        public virtual DbSet<DiagnosisCode> DiagnosisCodes { get; set; }
        public virtual DbSet<Ethnicity> Ethnicity { get; set; }
        public virtual DbSet<Facility> Facilities { get; set; }
        public virtual DbSet<FacilityType> FacilityTypes { get; set; }
        public virtual DbSet<Gender> Genders { get; set; }
        public virtual DbSet<Hl7DemographicsMessage> Hl7DemographicsMessages { get; set; }
        public virtual DbSet<Hl7LabPharmacyMessage> Hl7LabPharmacyMessage { get; set; }
        /// <summary>
        /// As with Applications, the property name Labelers does not affect mapping, and the table
        /// follows the Brand type.
        /// </summary>
        public virtual DbSet<Brand> Labelers { get; set; }
        public virtual DbSet<LogEntry> LogEntries { get; set; }
        public virtual DbSet<Medication> Medications { get; set; }
        public virtual DbSet<PatientDiagnosis> PatientDiagnoses { get; set; }
        public virtual DbSet<Patient> Patients { get; set; }
        public virtual DbSet<RegistryPermission> Permissions { get; set; }
        public virtual DbSet<Pharmacy> Pharmacies { get; set; }
        public virtual DbSet<PharmacistCertification> PharmacistCertifications { get; set; }
        public virtual DbSet<Pharmacist> Pharmacists { get; set; }
        public virtual DbSet<PhoneNumber> PhoneNumbers { get; set; }
        public virtual DbSet<PhoneNumberType> PhoneNumberTypes { get; set; }
        public virtual DbSet<Prescriber> Prescribers { get; set; }
        public virtual DbSet<Prescription> Prescriptions { get; set; }
        public virtual DbSet<PrescriptionStatus> PrescriptionStatus { get; set; }
        public virtual DbSet<Race> Races { get; set; }
        public virtual DbSet<ClozapineTreatment> ClozapineTreatments { get; set; }
        public virtual DbSet<RegistryUser> RegistryUsers { get; set; }
        public virtual DbSet<RemsAncLabReport> RemsAncLabReports { get; set; }
        public virtual DbSet<RemsPatientEnrollment> RemsPatientEnrollments { get; set; }
        public virtual DbSet<RemsPharmacyEnrollment> RemsPharmacyEnrollments { get; set; }
        public virtual DbSet<RemsPrescriberEnrollment> RemsPrescriberEnrollments { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<SpecialCondition> SpecialConditions { get; set; }
        public virtual DbSet<StopCode> StopCodes { get; set; }
        public virtual DbSet<SecurityEvent> SecurityEvents { get; set; }
        public virtual DbSet<SecurityEventType> SecurityEventType { get; set; }
        public virtual DbSet<FileLocation> FileLocations { get; set; }
        public virtual DbSet<Tag> Tags { get; set; }
        public virtual DbSet<TestResult> TestResults { get; set; }
        public virtual DbSet<TreatmentStatus> TreatmentStatus { get; set; }
        public virtual DbSet<SystemAdministrator> SystemAdministrators { get; set; }
        /// <summary>
        /// Unlike most sets, this one is not virtual, so a derived context cannot replace it. EF
        /// still discovers and initializes it like the others.
        /// </summary>
        public DbSet<ClozapineSetting> ClozapineSettings { get; set; }
        public virtual DbSet<ReleaseNote> ReleaseNotes { get; set; }
        public virtual DbSet<RegistryUserStatus> RegistryUserStatus { get; set; }
        public virtual DbSet<FacilityRegistryUser> FacilityRegistryUsers { get; set; }
        /// <summary>
        /// These four sets are likewise not virtual. The full namespace is written out although the
        /// same namespace is already imported.
        /// </summary>
        public DbSet<CaldeRa.Talmevik.Data.Common.Hl7Messages.HL7MessageParsed> HL7MessagesParsed { get; set; }
        public DbSet<CaldeRa.Talmevik.Data.Common.Hl7Messages.HL7MessageStatus> HL7MessageStatus { get; set; }
        public DbSet<CaldeRa.Talmevik.Data.Common.Hl7Messages.Hl7MessageDump> Hl7MessageDumps { get; set; }
        public DbSet<CaldeRa.Talmevik.Data.Common.Hl7Messages.HL7MessageType> HL7MessageTypes { get; set; }
        
        /// <summary>
        /// EF6 builds the model once per context type per application domain and caches it. Edits
        /// here take effect only after a restart, and the method must not depend on per-instance
        /// state such as CurrentUser.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            // With both conventions removed, no foreign key cascades unless it is marked
            // WillCascadeOnDelete below. Deleting a principal that still has rows in a
            // non-cascading required relationship then fails at the database until those rows are
            // removed first.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.OneToManyCascadeDeleteConvention>();
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ManyToManyCascadeDeleteConvention>();
            // The SQLite provider has no datetime2 store type, so the entities' [Column] attributes are
            // applied here with datetime2 read as datetime; names and orders are kept as written.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ColumnAttributeConvention>();
            // Having returns the property's ColumnAttribute, searching inherited members, or null.
            // A null result leaves the property untouched. For example, [Column("Started",
            // TypeName = "datetime2")] yields column Started with type datetime.
            modelBuilder.Properties().Having(p => (System.ComponentModel.DataAnnotations.Schema.ColumnAttribute)System.Attribute.GetCustomAttribute(p, typeof(System.ComponentModel.DataAnnotations.Schema.ColumnAttribute), true)).Configure((c, a) =>
            {
                if (a.Name != null) c.HasColumnName(a.Name);
                if (a.TypeName != null) c.HasColumnType(a.TypeName == "datetime2" ? "datetime" : a.TypeName);
                // ColumnAttribute.Order defaults to -1, so only an order that was explicitly set
                // is applied.
                if (a.Order >= 0) c.HasColumnOrder(a.Order);
            });

            // Role
            modelBuilder.Entity<Role>().HasMany(r => r.Permissions).WithMany();
            // Two roles with the same RoleName are rejected when SaveChanges runs, not when the
            // entity is added.
            modelBuilder.Entity<Role>().HasIndex(r => r.RoleName).IsUnique();

            // RegistryUser
            modelBuilder.Entity<RegistryUser>().HasMany(r => r.Roles).WithMany();
            // UserName is the unique login key. A duplicate fails at SaveChanges with an update
            // exception.
            modelBuilder.Entity<RegistryUser>().HasIndex(u => u.UserName).IsUnique();

            // Facility
            modelBuilder.Entity<Facility>().HasIndex(f => f.StationName).IsUnique();
            // There is no inverse navigation, so EF creates a join table. Deleting a facility
            // removes no PhoneNumber rows.
            modelBuilder.Entity<Facility>().HasMany(f => f.PhoneNumbers).WithMany();
            // Deas hang off a facility optionally, and deleting the facility deletes its Deas with
            // it.
            modelBuilder.Entity<Facility>().HasMany(f => f.Deas).WithOptional(d => d.Facility).WillCascadeOnDelete();

            // Dea
            modelBuilder.Entity<Dea>().HasIndex(d => d.Number).IsUnique();

            // PhoneNumber
            modelBuilder.Entity<PhoneNumber>().HasRequired(ph => ph.PhoneNumberType).WithMany();

            // Pharmacy
            modelBuilder.Entity<Pharmacy>().HasRequired(ph => ph.ParentFacility).WithMany();
            // ParentFacility is required and does not cascade. A facility with pharmacies pointing
            // at it cannot be deleted until those pharmacies are removed or re-parented.
            modelBuilder.Entity<Pharmacy>().HasMany(f => f.Deas).WithOptional(d => d.Pharmacy).WillCascadeOnDelete();

            // Medication Entity Class
            modelBuilder.Entity<Medication>().HasIndex(m => m.NdcPackageCode).IsUnique();

            // Contact
            modelBuilder.Entity<Contact>().HasMany(c => c.Facilities).WithMany();

            // ContactPharmacy
            modelBuilder.Entity<ContactPharmacy>().HasKey(cp => new { cp.Contact_Id, cp.Pharmacy_Id });
            // ContactPharmacy is a join entity with its own composite key, so a contact–pharmacy
            // pair can occur only once. Declaring the two foreign keys explicitly ties them to the
            // key columns instead of letting EF add separate ones.
            modelBuilder.Entity<ContactPharmacy>()
                .HasRequired<Contact>(cp => cp.Contact)
                .WithMany(cp => cp.ContactPharmacies)
                .HasForeignKey(cp => cp.Contact_Id);

            // Neither side of the join cascades. A contact or pharmacy with ContactPharmacy rows
            // must have those rows deleted first.
            modelBuilder.Entity<ContactPharmacy>()
                .HasRequired<Pharmacy>(cp => cp.Pharmacy)
                .WithMany(cp => cp.ContactPharmacies)
                .HasForeignKey(cp => cp.Pharmacy_Id);

            // Phone numbers and email addresses may exist without a contact. Those that do belong
            // to one are deleted along with it.
            modelBuilder.Entity<Contact>().HasMany(c => c.PhoneNumbers).WithOptional(e => e.Contact).WillCascadeOnDelete();
            modelBuilder.Entity<Contact>().HasMany(c => c.EmailAddresses).WithOptional(e => e.Contact).WillCascadeOnDelete();

            // Prescriber
            modelBuilder.Entity<Prescriber>().HasMany(p => p.Facilities).WithRequired(p => p.Prescriber);
            // All other associated entity types from this root entity are cascade-deleted.
            modelBuilder.Entity<Prescriber>().HasMany(p => p.PhoneNumbers).WithOptional(e => e.Prescriber).WillCascadeOnDelete();
            modelBuilder.Entity<Prescriber>().HasMany(p => p.Deas).WithOptional(e => e.Prescriber).WillCascadeOnDelete();
            modelBuilder.Entity<Prescriber>().HasMany(p => p.EmailAddresses).WithOptional(e => e.Prescriber).WillCascadeOnDelete();

            // DiagnosisCode
            // Defines the one-to-many Code Set - Diagnosis Code relationship.
            modelBuilder.Entity<DiagnosisCode>().HasRequired(d => d.CodeSet).WithMany();

            // PatientDiagnosis
            // Defines the one-to-many Diagnosis Code - PatientDiagnosis relationship.
            modelBuilder.Entity<PatientDiagnosis>().HasRequired(pd => pd.Code).WithMany();

            // Patient
            modelBuilder.Entity<Patient>().HasMany(p => p.Diagnoses).WithRequired(pd => pd.Patient).WillCascadeOnDelete();
            // Applications are optional for a patient but are still deleted with the patient.
            // Their Comments then cascade in turn, as configured for DrabeTro.
            modelBuilder.Entity<Patient>().HasMany(p => p.Applications).WithOptional(pd => pd.Patient).WillCascadeOnDelete();
            // SpecialConditions, Prescriptions, TestResults and ClozapineTreatments each require a
            // patient. Each is deleted with that patient, so removing one Patient can remove many
            // rows across these tables.
            modelBuilder.Entity<Patient>().HasMany(p => p.SpecialConditions).WithRequired(pd => pd.Patient).WillCascadeOnDelete();
            modelBuilder.Entity<Patient>().HasMany(p => p.Prescriptions).WithRequired(pd => pd.Patient).WillCascadeOnDelete();
            modelBuilder.Entity<Patient>().HasMany(p => p.TestResults).WithRequired(pd => pd.Patient).WillCascadeOnDelete();
            modelBuilder.Entity<Patient>().HasMany(p => p.ClozapineTreatments).WithRequired(pd => pd.Patient).WillCascadeOnDelete();
            // The non-unique index speeds lookups by Ssn. Several patients may share a value,
            // including null.
            modelBuilder.Entity<Patient>().HasIndex(p => p.Ssn).IsUnique(false);
            
            // DrabeTro
            modelBuilder.Entity<DrabeTro>().HasMany(a => a.Comments).WithRequired(ac => ac.Application).WillCascadeOnDelete(true);
            // There is no inverse and no cascade. Deleting a Dea that an application still selects
            // fails at the database unless the application's reference is cleared first.
            modelBuilder.Entity<DrabeTro>().HasOptional(v => v.SelectedDea);

            // FacilityRegistryUser
            modelBuilder.Entity<FacilityRegistryUser>().HasKey(fru => new { fru.RegistryUserId, fru.FacilityId }).HasMany(r => r.Roles).WithMany();

            // RegistryUser - Specific
            modelBuilder.Entity<RegistryUser>().HasMany(r => r.Roles).WithMany();
        }

        #region Necessary EntityFramework Repository<T> Type Safety Workaround
        /* NOTE:
         * 
         *  This is necessary to inform EntityFramework that we need to use the derived type of 'TalmevikContext'
         *  and not the interface 'IRegistryContext'.
         */

        DbEntityEntry IRegistryContext.Entry(object entity) => base.Entry(entity);
        #endregion
    }
}
