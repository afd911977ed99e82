/*
 * Builds the registry's starting SQL Server schema as an Entity Framework code-first migration: Up
 * creates the tables with their columns, primary keys, foreign keys and indexes, and Down drops
 * them again. Most tables describe people and places (users, prescribers, pharmacists, contacts,
 * facilities, pharmacies), records that hang off Patients (treatments, prescriptions, diagnoses,
 * test results), enrollment and report records that share TransmissionDetails, small lookup
 * tables, or standalone log and message stores. RegistryUsers is the hub: most tables link to it
 * through CreatedBy_Id and LastModifiedBy_Id audit columns. Down works in a fixed order (foreign
 * keys, then indexes, then tables) and finds each object by the name Up's conventions gave it, so
 * the two methods must change together.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialDatabase : DbMigration
    {
        /// <summary>
        /// Runs when the migrator applies this migration. Each CreateTable call defines one table.
        /// The anonymous type lists the columns. A column declared with nullable: false becomes NOT
        /// NULL; one without it allows nulls. A string with no maxLength becomes nvarchar(max), and
        /// one with maxLength becomes nvarchar of that size. An identity column gets its value from
        /// the database on insert. PrimaryKey, ForeignKey and Index each add a named object whose
        /// name Down later rebuilds from the same table and column strings, so a column renamed
        /// here must be renamed there too.
        /// </summary>
        public override void Up()
        {
            // Ad hoc report headers, and the first table with the audit columns that recur below.
            // Created and LastModified are required datetime2(7) values. CreatedBy_Id must name a
            // RegistryUsers row, while LastModifiedBy_Id may stay null until someone edits the
            // row. None of these user links cascade, so deleting a user that any row names as
            // creator or last modifier fails. datetime2(7) spans 0001-01-01 to 9999-12-31 in 100
            // ns steps, so even DateTime.MinValue fits.
            CreateTable(
                "dbo.AdHocReports",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ReportName = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Holds only an identity key and an optional link to a report, so a column row can
            // exist with no report at all. The link does not cascade. Deleting an AdHocReports row
            // that still has column rows therefore fails on this constraint instead of removing
            // them. AdHocReportFilters, further down, behaves the same way.
            CreateTable(
                "dbo.AdHocReportColumns",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AdHocReport_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.AdHocReports", t => t.AdHocReport_Id)
                .Index(t => t.AdHocReport_Id);
            
            // Application users. UserName is required, capped at 100 characters and has a unique
            // index, so inserting a second user with the same name fails. The cap also keeps the
            // column indexable, because SQL Server cannot use nvarchar(max) as an index key. Here
            // CreatedBy and LastModifiedBy are plain text, not links back into this table, so a
            // user can be inserted while the table is empty. PhoneNumber_Id is optional and points
            // at PhoneNumbers, whose own audit links point back here, which makes a cycle between
            // the two tables.
            CreateTable(
                "dbo.RegistryUsers",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SecId = c.String(),
                        UserName = c.String(nullable: false, maxLength: 100),
                        RegistryUserName_First = c.String(maxLength: 50),
                        RegistryUserName_Last = c.String(maxLength: 50),
                        RegistryUserName_Middle = c.String(maxLength: 50),
                        Active = c.Boolean(nullable: false),
                        EmailAddress = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy = c.String(nullable: false),
                        LastModifiedBy = c.String(),
                        PhoneNumber_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.PhoneNumbers", t => t.PhoneNumber_Id)
                .Index(t => t.UserName, unique: true)
                .Index(t => t.PhoneNumber_Id);
            
            // Phone numbers with up to four optional owners: Pharmacies, Prescribers,
            // RemsPrescriberEnrollments and Contacts, one column each. Nothing in the schema
            // requires exactly one owner to be set. Facilities reach phone numbers through the
            // FacilityPhoneNumbers link table instead. Only the Prescribers and Contacts links
            // cascade. Deleting a prescriber or contact removes its numbers, but deleting a
            // pharmacy or enrollment that still owns numbers fails. PhoneNumberType_Id is
            // required, so each row must name an existing PhoneNumberTypes row.
            CreateTable(
                "dbo.PhoneNumbers",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Number = c.String(nullable: false),
                        Extension = c.String(maxLength: 20),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Pharmacy_Id = c.Int(),
                        Prescriber_Id = c.Int(),
                        RemsPrescriberEnrollment_Id = c.Int(),
                        Contact_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        PhoneNumberType_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id, cascadeDelete: true)
                .ForeignKey("dbo.RemsPrescriberEnrollments", t => t.RemsPrescriberEnrollment_Id)
                .ForeignKey("dbo.Contacts", t => t.Contact_Id, cascadeDelete: true)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.PhoneNumberTypes", t => t.PhoneNumberType_Id)
                .Index(t => t.Pharmacy_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.RemsPrescriberEnrollment_Id)
                .Index(t => t.Contact_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.PhoneNumberType_Id);
            
            // Contact people, with the name in three 50-character columns. ContactType_Id is
            // optional, and ContactTypeOtherDescription (up to 100 characters) is free text stored
            // beside it. Comments is capped at 1000 characters; a longer value makes the write
            // fail rather than being cut. The two PharmacySecurityKey flags are required booleans.
            // Deleting a contact cascades to its PhoneNumbers, EmailAddresses and
            // ContactFacilities rows. Rows in ContactPharmacies or Tags block the delete instead,
            // because those links do not cascade.
            CreateTable(
                "dbo.Contacts",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ContactName_First = c.String(maxLength: 50),
                        ContactName_Last = c.String(maxLength: 50),
                        ContactName_Middle = c.String(maxLength: 50),
                        Active = c.Boolean(nullable: false),
                        PharmacySecurityKeyPsoClozLock = c.Boolean(nullable: false),
                        PharmacySecurityKeyYsclAuthorize = c.Boolean(nullable: false),
                        ContactTypeOtherDescription = c.String(maxLength: 100),
                        Comments = c.String(maxLength: 1000),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ContactType_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ContactTypes", t => t.ContactType_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.ContactType_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // A lookup table: an identity Id plus a required name and description, both
            // nvarchar(max) and unindexed, so duplicate names are accepted. The same shape recurs
            // in Credentials, FacilityTypes, RemsTransmissionStatus, DeaVerificationStatus,
            // ContactPreferences, PhoneNumberTypes, Brands, CodeSets, Genders, FileLocations and
            // other small tables below, none with audit columns. Other rows point at lookups by Id
            // without cascade, so a lookup row still in use cannot be deleted.
            CreateTable(
                "dbo.ContactTypes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // An address of up to 100 characters, owned through optional links by a prescriber, a
            // contact, or neither. Both owner links cascade, so deleting either owner deletes its
            // addresses. No index covers Address, so the same address can appear on any number of
            // rows.
            CreateTable(
                "dbo.EmailAddresses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Address = c.String(nullable: false, maxLength: 100),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Prescriber_Id = c.Int(),
                        Contact_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id, cascadeDelete: true)
                .ForeignKey("dbo.Contacts", t => t.Contact_Id, cascadeDelete: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.Contact_Id);
            
            // Npi is capped at 10 characters, while RemsId has no cap. DateRegistered is a
            // required date, and Credentials_Id optionally names a Credentials row. Deleting a
            // prescriber cascades to its PhoneNumbers, EmailAddresses and Deas rows. The delete
            // still fails while any row in PrescriberFacilities, RemsPrescriberEnrollments,
            // DrabeTros, ClozapineTreatments, PatientDiagnosis, Prescriptions,
            // RemsPatientEnrollments, RemsAncLabReports or Tags points at it, because none of
            // those links cascade.
            CreateTable(
                "dbo.Prescribers",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PrescriberName_First = c.String(maxLength: 50),
                        PrescriberName_Last = c.String(maxLength: 50),
                        PrescriberName_Middle = c.String(maxLength: 50),
                        Npi = c.String(maxLength: 10),
                        RemsId = c.String(),
                        DateRegistered = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Comments = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Credentials_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Credentials", t => t.Credentials_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Credentials_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Credential names with required descriptions, linked optionally from
            // Prescribers.Credentials_Id. RemsPrescriberEnrollments does not link here; it keeps
            // its own required Credentials text column.
            CreateTable(
                "dbo.Credentials",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CredentialName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Number is required, capped at 20 characters and unique across the whole table, so
            // one number cannot be stored twice even for different owners. A row may belong to a
            // facility, a pharmacy and a prescriber through three optional links, and each link
            // cascades. Expiration and VerifiedOn are required dates. Pharmacists.Dea_Id and
            // DrabeTros.SelectedDea_Id point here without cascade, so a referenced row blocks both
            // a direct delete and any owner's cascade that would reach it.
            CreateTable(
                "dbo.Deas",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Number = c.String(nullable: false, maxLength: 20),
                        Expiration = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        VerifiedOn = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Comment = c.String(maxLength: 60),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Pharmacy_Id = c.Int(),
                        Verification_Id = c.Int(),
                        Prescriber_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id, cascadeDelete: true)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id, cascadeDelete: true)
                .ForeignKey("dbo.DeaVerificationStatus", t => t.Verification_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id, cascadeDelete: true)
                .Index(t => t.Number, unique: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Pharmacy_Id)
                .Index(t => t.Verification_Id)
                .Index(t => t.Prescriber_Id);
            
            // StationName is required, capped at 255 characters and unique. StationNumber is a
            // required int, and Visn is a required string of at most 5 characters. The address
            // takes five uncapped text columns. Parent_Id points back into this same table: a
            // facility with no parent holds null. Because that link does not cascade, a facility
            // that is still another's parent cannot be deleted. FacilityType_Id is optional.
            CreateTable(
                "dbo.Facilities",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        StationName = c.String(nullable: false, maxLength: 255),
                        ShortName = c.String(),
                        StationNumber = c.Int(nullable: false),
                        Suffix = c.String(maxLength: 5),
                        Visn = c.String(nullable: false, maxLength: 5),
                        Region = c.String(maxLength: 5),
                        Address_Line1 = c.String(),
                        Address_Line2 = c.String(),
                        Address_City = c.String(),
                        Address_State = c.String(),
                        Address_ZipCode = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        FacilityType_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Parent_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.FacilityTypes", t => t.FacilityType_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Parent_Id)
                .Index(t => t.StationName, unique: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.FacilityType_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Parent_Id);
            
            // Lookup of facility types, named by FacilityTypeName and linked optionally from
            // Facilities.FacilityType_Id.
            CreateTable(
                "dbo.FacilityTypes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FacilityTypeName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // DbaName is required and capped at 100 characters. ParentFacility_Id is required, so
            // each pharmacy sits under exactly one facility, and deleting that facility fails
            // while the pharmacy exists. Active and InactiveDate are both required, so an active
            // pharmacy still stores some InactiveDate value. Npi and Ncpdp are capped at 10 and 20
            // characters. Deleting a pharmacy cascades only to its Deas rows. Its phone numbers,
            // pharmacists, enrollments, prescriptions, contact links and tags all block the
            // delete.
            CreateTable(
                "dbo.Pharmacies",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DbaName = c.String(nullable: false, maxLength: 100),
                        Address_Line1 = c.String(),
                        Address_Line2 = c.String(),
                        Address_City = c.String(),
                        Address_State = c.String(),
                        Address_ZipCode = c.String(),
                        Npi = c.String(maxLength: 10),
                        Ncpdp = c.String(maxLength: 20),
                        Active = c.Boolean(nullable: false),
                        InactiveDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Comment = c.String(maxLength: 255),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        ParentFacility_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.ParentFacility_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.ParentFacility_Id);
            
            // Names a pharmacy through the required Pharmacy_Id, but also stores its own uncapped
            // copies of name, address, Ncpdp, Npi and Dea. Those copies are separate columns, so
            // they keep the values written here even if the linked pharmacy changes later.
            // Outpatient and OnlineClaims are required booleans. TransmissionDetails_Id is
            // optional, and the pharmacy link does not cascade.
            CreateTable(
                "dbo.RemsPharmacyEnrollments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Outpatient = c.Boolean(nullable: false),
                        OnlineClaims = c.Boolean(nullable: false),
                        PharmacyName = c.String(nullable: false),
                        Address_Line1 = c.String(),
                        Address_Line2 = c.String(),
                        Address_City = c.String(),
                        Address_State = c.String(),
                        Address_ZipCode = c.String(),
                        Ncpdp = c.String(),
                        Npi = c.String(),
                        Dea = c.String(),
                        AuthorizedRepresentativeFirst = c.String(),
                        AuthorizedRepresentativeLast = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Pharmacy_Id = c.Int(nullable: false),
                        TransmissionDetails_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id)
                .ForeignKey("dbo.TransmissionDetails", t => t.TransmissionDetails_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Pharmacy_Id)
                .Index(t => t.TransmissionDetails_Id);
            
            // Shaped like a lookup table, but each row also has an optional link to one
            // RemsPharmacyEnrollments row. The link does not cascade, so an enrollment that still
            // has credential rows pointing at it cannot be deleted.
            CreateTable(
                "dbo.PharmacyRepresentativeCredentials",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                        RemsPharmacyEnrollment_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RemsPharmacyEnrollments", t => t.RemsPharmacyEnrollment_Id)
                .Index(t => t.RemsPharmacyEnrollment_Id);
            
            // One transmission record: a required TransmittedOn date, an optional
            // RemsTransmissionStatus link, and an optional RegistryUsers link for the sender. Four
            // tables point here through optional TransmissionDetails_Id columns:
            // RemsPharmacyEnrollments, RemsPrescriberEnrollments, RemsPatientEnrollments and
            // RemsAncLabReports. None of those links cascade, so a referenced row cannot be
            // deleted.
            CreateTable(
                "dbo.TransmissionDetails",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TransmittedOn = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        TransmissionStatus_Id = c.Int(),
                        TransmittedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RemsTransmissionStatus", t => t.TransmissionStatus_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.TransmittedBy_Id)
                .Index(t => t.TransmissionStatus_Id)
                .Index(t => t.TransmittedBy_Id);
            
            // Lookup of transmission statuses, linked optionally from
            // TransmissionDetails.TransmissionStatus_Id.
            CreateTable(
                "dbo.RemsTransmissionStatus",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup of verification states, with the name column called Verification.
            // Deas.Verification_Id links here optionally.
            CreateTable(
                "dbo.DeaVerificationStatus",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Verification = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Links prescribers to facilities, each link with an Active flag. Unlike the
            // two-column link tables at the end of Up, it has its own identity key and no unique
            // index on the pair. The same prescriber and facility can therefore be linked by more
            // than one row. Prescriber_Id is required and Facility_Id is optional, and neither
            // link cascades.
            CreateTable(
                "dbo.PrescriberFacilities",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Active = c.Boolean(nullable: false),
                        Facility_Id = c.Int(),
                        Prescriber_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.Prescriber_Id);
            
            // Npi, Dea, Email and Credentials are required uncapped text stored on the enrollment
            // itself, beside a required link to the Prescribers row. SignedOn is a required date.
            // The name takes three 50-character columns and the clinic address five uncapped ones.
            // ContactPreferenceLookup_Id optionally names a ContactPreferences row. PhoneNumbers
            // rows can point here without cascade, so an enrollment with phone numbers cannot be
            // deleted.
            CreateTable(
                "dbo.RemsPrescriberEnrollments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PrescriberName_First = c.String(maxLength: 50),
                        PrescriberName_Last = c.String(maxLength: 50),
                        PrescriberName_Middle = c.String(maxLength: 50),
                        Npi = c.String(nullable: false),
                        Dea = c.String(nullable: false),
                        Email = c.String(nullable: false),
                        Credentials = c.String(nullable: false),
                        ClinicAddress_Line1 = c.String(),
                        ClinicAddress_Line2 = c.String(),
                        ClinicAddress_City = c.String(),
                        ClinicAddress_State = c.String(),
                        ClinicAddress_ZipCode = c.String(),
                        SignedOn = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ContactPreferenceLookup_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Prescriber_Id = c.Int(nullable: false),
                        TransmissionDetails_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ContactPreferences", t => t.ContactPreferenceLookup_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.TransmissionDetails", t => t.TransmissionDetails_Id)
                .Index(t => t.ContactPreferenceLookup_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.TransmissionDetails_Id);
            
            // Lookup of contact preferences, referenced optionally by
            // RemsPrescriberEnrollments.ContactPreferenceLookup_Id.
            CreateTable(
                "dbo.ContactPreferences",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup of phone number types. PhoneNumbers.PhoneNumberType_Id is required, so each
            // phone number names one, and a type in use cannot be deleted.
            CreateTable(
                "dbo.PhoneNumberTypes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PhoneNumberTypeName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // RoleName is required, capped at 100 characters and unique. Roles reach users and
            // permissions only through the RegistryUserRoles and RoleRegistryPermissions link
            // tables at the end of Up. Both link tables cascade from this side, so deleting a role
            // also removes its user assignments and permission grants.
            CreateTable(
                "dbo.Roles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RoleName = c.String(nullable: false, maxLength: 100),
                        Description = c.String(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.RoleName, unique: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Permission names with required descriptions. There are no audit columns and no
            // uniqueness on the name. Deleting a permission cascades to its
            // RoleRegistryPermissions rows.
            CreateTable(
                "dbo.RegistryPermissions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RegistryPermissionName = c.String(nullable: false),
                        RegistryPermissionDescription = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Same shape and behaviour as AdHocReportColumns: an identity key and an optional,
            // non-cascading link to a report. A report with filter rows therefore cannot be
            // deleted.
            CreateTable(
                "dbo.AdHocReportFilters",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AdHocReport_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.AdHocReports", t => t.AdHocReport_Id)
                .Index(t => t.AdHocReport_Id);
            
            // Alert text with the standard audit columns. Description is optional and uncapped, so
            // an alert row may hold no text.
            CreateTable(
                "dbo.Alerts",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Patient details are copied in as plain columns: a three-part name, PatientSsn capped
            // at 10, race, ethnicity, birth date and zip. Patient_Id, an optional link, sits
            // beside them. DailyDose, HistoricalDuration and both test results are required ints,
            // and the four date columns are required, so every row stores values there. The
            // special-condition flags are required booleans, with SpecialConditionOther as free
            // text. Deleting the linked patient deletes these rows, and DrabeTroComments' cascade
            // then removes their comments too.
            CreateTable(
                "dbo.DrabeTros",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CompleteDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        PatientName_First = c.String(maxLength: 50),
                        PatientName_Last = c.String(maxLength: 50),
                        PatientName_Middle = c.String(maxLength: 50),
                        PatientSsn = c.String(maxLength: 10),
                        PatientRace = c.String(),
                        PatientEthnicity = c.String(),
                        PatientDateOfBirth = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        PatientZipCode = c.String(),
                        DailyDose = c.Int(nullable: false),
                        HistoricalStartDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        HistoricalDuration = c.Int(nullable: false),
                        HistoricalStopReason = c.String(),
                        TestResultDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        TestResultWbc = c.Int(nullable: false),
                        TestResultAnc = c.Int(nullable: false),
                        SpecialConditionHospice = c.Boolean(nullable: false),
                        SpecialConditionChemotherapy = c.Boolean(nullable: false),
                        SpecialConditionBenignEthnicNeutropenia = c.Boolean(nullable: false),
                        SpecialConditionOther = c.String(),
                        TalmevikId = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DirectorReviewed = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Brand_Id = c.Int(),
                        ClozapineHistory_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        DirectorReviewedBy_Id = c.Int(),
                        Facility_Id = c.Int(),
                        HistoricalDurationUnits_Id = c.Int(),
                        HistoricalFacility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        MonitoringFrequency_Id = c.Int(),
                        Patient_Id = c.Int(),
                        PatientSex_Id = c.Int(),
                        Prescriber_Id = c.Int(),
                        PrimaryDiagnosis_Id = c.Int(),
                        SelectedDea_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Brands", t => t.Brand_Id)
                .ForeignKey("dbo.ClozapineUsageHistories", t => t.ClozapineHistory_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.DirectorReviewedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.DurationUnits", t => t.HistoricalDurationUnits_Id)
                .ForeignKey("dbo.Facilities", t => t.HistoricalFacility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.MonitoringFrequencies", t => t.MonitoringFrequency_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .ForeignKey("dbo.Genders", t => t.PatientSex_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.DiagnosisCodes", t => t.PrimaryDiagnosis_Id)
                .ForeignKey("dbo.Deas", t => t.SelectedDea_Id)
                .Index(t => t.Brand_Id)
                .Index(t => t.ClozapineHistory_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.DirectorReviewedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.HistoricalDurationUnits_Id)
                .Index(t => t.HistoricalFacility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.MonitoringFrequency_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.PatientSex_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.PrimaryDiagnosis_Id)
                .Index(t => t.SelectedDea_Id);
            
            // Lookup of brand names, linked optionally from DrabeTros.Brand_Id.
            CreateTable(
                "dbo.Brands",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        BrandName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup named by UsageName, linked optionally from DrabeTros.ClozapineHistory_Id.
            CreateTable(
                "dbo.ClozapineUsageHistories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UsageName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Comment text is required and uncapped. Application_Id is required and points at
            // DrabeTros with cascade. A comment therefore cannot exist without its DrabeTros row
            // and is deleted along with it.
            CreateTable(
                "dbo.DrabeTroComments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Comment = c.String(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Application_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.DrabeTros", t => t.Application_Id, cascadeDelete: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Application_Id);
            
            // Units for DrabeTros.HistoricalDuration, chosen through the optional
            // HistoricalDurationUnits_Id. The duration itself is a bare int, so the same number
            // reads differently depending on which unit row is linked.
            CreateTable(
                "dbo.DurationUnits",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UnitName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup referenced from three places: optionally by DrabeTros and
            // ClozapineTreatments, and as a required link by RemsAncLabReports.
            CreateTable(
                "dbo.MonitoringFrequencies",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // RemsId, TalmevikId and Ssn are each capped at 10 characters. Ssn has a non-unique
            // index: lookups by it are indexed, but two rows may share a value and many may leave
            // it null. DateOfBirth and DateOfDeath are both required, so each row stores some
            // DateOfDeath value. Race and Ethnicity are free text. FileLocation_Id is required.
            // Deleting a patient cascades to six child tables, but rows in RemsPatientEnrollments,
            // RemsAncLabReports or Tags block it.
            CreateTable(
                "dbo.Patients",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RemsId = c.String(maxLength: 10),
                        TalmevikId = c.String(maxLength: 10),
                        Ssn = c.String(maxLength: 10),
                        PatientName_First = c.String(maxLength: 50),
                        PatientName_Last = c.String(maxLength: 50),
                        PatientName_Middle = c.String(maxLength: 50),
                        Race = c.String(),
                        Ethnicity = c.String(),
                        DateOfBirth = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DateOfDeath = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ZipCode = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        FileLocation_Id = c.Int(nullable: false),
                        Gender_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        TreatmentStatus_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.FileLocations", t => t.FileLocation_Id)
                .ForeignKey("dbo.Genders", t => t.Gender_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.TreatmentStatus", t => t.TreatmentStatus_Id)
                .Index(t => t.Ssn)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.FileLocation_Id)
                .Index(t => t.Gender_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.TreatmentStatus_Id);
            
            // Patient_Id and Prescriber_Id are required, and only the patient link cascades.
            // StartDate, StopDate, ContinueTreatmentUntilDate and MonitoringFrequencyDate are all
            // required, so a treatment still under way stores some StopDate value. StopDescription
            // is capped at 60 characters. Application_Id optionally names a DrabeTros row without
            // cascade, so that row cannot be deleted directly while a treatment points at it.
            // RemsAncLabReports.TreatmentDetail_Id points here as a required, non-cascading link.
            CreateTable(
                "dbo.ClozapineTreatments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DailyDose = c.Int(nullable: false),
                        MonitoringFrequencyDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ContinueTreatmentUntilDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        StartDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        StopDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        StopDescription = c.String(maxLength: 60),
                        TalmevikId = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Application_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        MonitoringFrequency_Id = c.Int(),
                        Prescriber_Id = c.Int(nullable: false),
                        PrimaryDiagnosis_Id = c.Int(),
                        StopCode_Id = c.Int(),
                        TreatmentContinuation_Id = c.Int(),
                        TreatmentRationale_Id = c.Int(),
                        TreatmentStatus_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DrabeTros", t => t.Application_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.MonitoringFrequencies", t => t.MonitoringFrequency_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.DiagnosisCodes", t => t.PrimaryDiagnosis_Id)
                .ForeignKey("dbo.StopCodes", t => t.StopCode_Id)
                .ForeignKey("dbo.TreatmentContinuations", t => t.TreatmentContinuation_Id)
                .ForeignKey("dbo.TreatmentRationales", t => t.TreatmentRationale_Id)
                .ForeignKey("dbo.TreatmentStatus", t => t.TreatmentStatus_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .Index(t => t.Application_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.MonitoringFrequency_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.PrimaryDiagnosis_Id)
                .Index(t => t.StopCode_Id)
                .Index(t => t.TreatmentContinuation_Id)
                .Index(t => t.TreatmentRationale_Id)
                .Index(t => t.TreatmentStatus_Id)
                .Index(t => t.Patient_Id);
            
            // Code and Description are optional uncapped text. CodeSet_Id is required, so each
            // code belongs to one CodeSets row. No index makes Code unique, within a set or
            // overall. DrabeTros and ClozapineTreatments link here optionally as
            // PrimaryDiagnosis_Id, and PatientDiagnosis requires a link as Code_Id.
            CreateTable(
                "dbo.DiagnosisCodes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Code = c.String(),
                        Description = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CodeSet_Id = c.Int(nullable: false),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CodeSets", t => t.CodeSet_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CodeSet_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Lookup of code sets. DiagnosisCodes requires one, so a set with codes cannot be
            // deleted.
            CreateTable(
                "dbo.CodeSets",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CodeSetName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Unlike the plain lookups, several columns are capped: Code at 5, Name at 12, Problem
            // at 20 and Category at 50 characters. All are optional, and Description is uncapped.
            // There are no audit columns. ClozapineTreatments.StopCode_Id links here optionally.
            CreateTable(
                "dbo.StopCodes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Code = c.String(maxLength: 5),
                        Name = c.String(maxLength: 12),
                        Description = c.String(),
                        Problem = c.String(maxLength: 20),
                        Category = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup linked optionally from ClozapineTreatments.TreatmentContinuation_Id.
            CreateTable(
                "dbo.TreatmentContinuations",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup linked optionally from both ClozapineTreatments and RemsAncLabReports through
            // TreatmentRationale_Id.
            CreateTable(
                "dbo.TreatmentRationales",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LookupName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup of treatment statuses, named by TreatmentStatusName. Patients and
            // ClozapineTreatments link here optionally, while RemsAncLabReports requires a link.
            CreateTable(
                "dbo.TreatmentStatus",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TreatmentStatusName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // A diagnosis for one patient with a required DiagnosisDate and an Active flag, so a
            // diagnosis can stay on record while marked inactive. Code_Id is required.
            // DiagnosedBy_Id optionally names a Prescribers row, and OtherDescription is free
            // text. The patient link cascades.
            CreateTable(
                "dbo.PatientDiagnosis",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DiagnosisDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Active = c.Boolean(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        OtherDescription = c.String(),
                        Code_Id = c.Int(nullable: false),
                        CreatedBy_Id = c.Int(nullable: false),
                        DiagnosedBy_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DiagnosisCodes", t => t.Code_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Prescribers", t => t.DiagnosedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .Index(t => t.Code_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.DiagnosedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Patient_Id);
            
            // Lookup named by FileLocationName. Patients.FileLocation_Id is required, so each
            // patient names one, and a location in use cannot be deleted.
            CreateTable(
                "dbo.FileLocations",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FileLocationName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup named by GenderName. Patients and DrabeTros (as PatientSex_Id) link here
            // optionally, while RemsPatientEnrollments and RemsAncLabReports require a link.
            CreateTable(
                "dbo.Genders",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        GenderName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Patient_Id, Prescriber_Id and Medication_Id are required, and only the patient link
            // cascades. Deleting a medication or prescriber that a prescription names therefore
            // fails. DispensedAt_Id points at Pharmacies and DispensedBy_Id at Pharmacists, both
            // optional. PrescriptionDate and DispensedOn are required dates. OverrideCode_Id and
            // PrescriberOverrideCode_Id optionally name rows in two separate override tables.
            CreateTable(
                "dbo.Prescriptions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PrescriptionDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DailyDose = c.Int(nullable: false),
                        DispensedOn = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        DispensedAt_Id = c.Int(),
                        DispensedBy_Id = c.Int(),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Medication_Id = c.Int(nullable: false),
                        OverrideCode_Id = c.Int(),
                        Prescriber_Id = c.Int(nullable: false),
                        PrescriberOverrideCode_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Pharmacies", t => t.DispensedAt_Id)
                .ForeignKey("dbo.Pharmacists", t => t.DispensedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Medications", t => t.Medication_Id)
                .ForeignKey("dbo.OverrideCodes", t => t.OverrideCode_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.PrescriberOverrideCodes", t => t.PrescriberOverrideCode_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.DispensedAt_Id)
                .Index(t => t.DispensedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Medication_Id)
                .Index(t => t.OverrideCode_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.PrescriberOverrideCode_Id)
                .Index(t => t.Patient_Id);
            
            // The name takes three 50-character columns. Pharmacy_Id is required without cascade,
            // so a pharmacy that still has pharmacists cannot be deleted. Dea_Id optionally names
            // a Deas row. Prescriptions.DispensedBy_Id, PharmacistCertifications and Tags point
            // here without cascade, so a pharmacist named by any of them cannot be deleted.
            CreateTable(
                "dbo.Pharmacists",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PharmacistName_First = c.String(maxLength: 50),
                        PharmacistName_Last = c.String(maxLength: 50),
                        PharmacistName_Middle = c.String(maxLength: 50),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Dea_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Pharmacy_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Deas", t => t.Dea_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Dea_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Pharmacy_Id);
            
            // NdcPackageCode is required, capped at 20 characters and unique, so there is one row
            // per package code. The other descriptive fields are required text, with LabelerName
            // capped at 100. StartMarketingDate, EndMarketingDate and CertifiedThrough are
            // required dates, and Imported is a required flag. Prescriptions require a medication
            // without cascade, so a medication that has been prescribed cannot be deleted.
            CreateTable(
                "dbo.Medications",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        NdcPackageCode = c.String(nullable: false, maxLength: 20),
                        Strength = c.String(nullable: false),
                        DosageForm = c.String(nullable: false),
                        ProprietaryName = c.String(nullable: false),
                        LabelerName = c.String(nullable: false, maxLength: 100),
                        PackageDescription = c.String(nullable: false),
                        StartMarketingDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        EndMarketingDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CertifiedThrough = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Imported = c.Boolean(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.NdcPackageCode, unique: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // A lookup with an extra required Active flag. A code can be marked inactive while the
            // prescriptions that already name it keep a valid link.
            CreateTable(
                "dbo.OverrideCodes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OverrideName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup named by PrescriberOverrideName, kept separate from OverrideCodes and without
            // an Active flag.
            CreateTable(
                "dbo.PrescriberOverrideCodes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PrescriberOverrideName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The enrollment stores its own required text copies of patient and prescriber
            // details, beside required links to Patients, Prescribers and Genders. OnClozapine is
            // the only nullable boolean in this schema, so it can be true, false or null.
            // BenAttestationDate has no storeType, so it maps to SQL Server datetime, whose range
            // starts at 1753-01-01; a DateTime.MinValue written there is rejected, unlike the
            // datetime2 columns. None of the links cascade.
            CreateTable(
                "dbo.RemsPatientEnrollments",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FirstName = c.String(nullable: false),
                        LastName = c.String(nullable: false),
                        Race = c.String(nullable: false),
                        DateOfBirth = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ZipCode = c.String(nullable: false),
                        OnClozapine = c.Boolean(),
                        AncBloodDrawDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Anc = c.Int(nullable: false),
                        PrescriberName = c.String(nullable: false),
                        PrescriberNpi = c.String(nullable: false),
                        PrescriberDea = c.String(nullable: false),
                        PrescriberPhone = c.String(nullable: false),
                        PrescriberEmail = c.String(nullable: false),
                        PrescriberFax = c.String(nullable: false),
                        Designee = c.Boolean(nullable: false),
                        BenAttestationDate = c.DateTime(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Gender_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                        Prescriber_Id = c.Int(nullable: false),
                        TransmissionDetails_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Genders", t => t.Gender_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.TransmissionDetails", t => t.TransmissionDetails_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Gender_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.TransmissionDetails_Id);
            
            // Prescriber, authorizing-prescriber and patient details are held as text copies, plus
            // seven required links besides the creator. Those links go to Patients, Genders,
            // Prescribers, TestResults, ClozapineTreatments, MonitoringFrequencies and
            // TreatmentStatus, and none cascade. Because TestResult_Id and TreatmentDetail_Id are
            // required, the test result and treatment rows must exist before a report is inserted,
            // and cannot be deleted afterwards. AuthorizedDate has no storeType and maps to
            // datetime, unlike the datetime2 dates beside it.
            CreateTable(
                "dbo.RemsAncLabReports",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PrescriberName = c.String(nullable: false),
                        PrescriberNpi = c.String(),
                        PrescriberDea = c.String(),
                        PresciberPhone = c.String(nullable: false),
                        PrescriberEmail = c.String(nullable: false),
                        PrescriberFax = c.String(nullable: false),
                        Submitter = c.String(nullable: false),
                        RemsPat = c.String(nullable: false),
                        PatientName = c.String(nullable: false),
                        PatientDateOfBirth = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        PatientZipCode = c.String(nullable: false),
                        BloodDrawDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Anc = c.Int(nullable: false),
                        PharmacyNcpdp = c.String(nullable: false),
                        DosePerDay = c.Int(nullable: false),
                        BenefitsOutweighUntilNextAncLab = c.Boolean(nullable: false),
                        BenefitsOutweighUntilDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        HospicePatient = c.Boolean(nullable: false),
                        AuthorizingPrescriberName = c.String(nullable: false),
                        AuthorizingPrescriberNpi = c.String(),
                        AuthorizingPrescriberDea = c.String(),
                        AuthorizedDate = c.DateTime(nullable: false),
                        MedicationNdc = c.String(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        MonitoringFrequency_Id = c.Int(nullable: false),
                        Patient_Id = c.Int(nullable: false),
                        PatientGender_Id = c.Int(nullable: false),
                        Prescriber_Id = c.Int(nullable: false),
                        TestResult_Id = c.Int(nullable: false),
                        TransmissionDetails_Id = c.Int(),
                        TreatmentDetail_Id = c.Int(nullable: false),
                        TreatmentRationale_Id = c.Int(),
                        TreatmentStatus_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.MonitoringFrequencies", t => t.MonitoringFrequency_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .ForeignKey("dbo.Genders", t => t.PatientGender_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .ForeignKey("dbo.TestResults", t => t.TestResult_Id)
                .ForeignKey("dbo.TransmissionDetails", t => t.TransmissionDetails_Id)
                .ForeignKey("dbo.ClozapineTreatments", t => t.TreatmentDetail_Id)
                .ForeignKey("dbo.TreatmentRationales", t => t.TreatmentRationale_Id)
                .ForeignKey("dbo.TreatmentStatus", t => t.TreatmentStatus_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.MonitoringFrequency_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.PatientGender_Id)
                .Index(t => t.Prescriber_Id)
                .Index(t => t.TestResult_Id)
                .Index(t => t.TransmissionDetails_Id)
                .Index(t => t.TreatmentDetail_Id)
                .Index(t => t.TreatmentRationale_Id)
                .Index(t => t.TreatmentStatus_Id);
            
            // AncResult and WbcResult are both nullable, so a row may carry either value, both or
            // neither, against a required CollectionDate. The patient link cascades.
            // RemsAncLabReports points here without cascade, so a result used by a report blocks
            // both a direct delete and the patient's cascade.
            CreateTable(
                "dbo.TestResults",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CollectionDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        AncResult = c.Int(),
                        WbcResult = c.Int(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Patient_Id);
            
            // Dated conditions for a patient, each with a required Description and an Active flag.
            // Rows are deleted with the patient through the cascading link.
            CreateTable(
                "dbo.SpecialConditions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ConditionDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Description = c.String(nullable: false),
                        Active = c.Boolean(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Patient_Id);
            
            // A setting value stored as uncapped text, under a required ClozapineSettingNames link
            // and an optional facility. A row with a null Facility_Id is tied to no facility. No
            // unique index covers the name and facility pair, so the database accepts two rows for
            // the same setting and facility.
            CreateTable(
                "dbo.ClozapineSettings",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SettingValue = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        SettingName_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.ClozapineSettingNames", t => t.SettingName_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.SettingName_Id);
            
            // Setting names with descriptions. ClozapineSettings.SettingName_Id is required, so a
            // name in use cannot be deleted.
            CreateTable(
                "dbo.ClozapineSettingNames",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SettingName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Records a deletion. Table (up to 100 characters) and OriginalId identify the removed
            // row, Details is required text, and Deleted holds when it happened. Table and
            // OriginalId are plain values, not foreign keys, so a record stays valid after the row
            // it names is gone. DeletedBy_Id is required and does not cascade, so a user named
            // here cannot be deleted.
            CreateTable(
                "dbo.DeletedItems",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Deleted = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Table = c.String(nullable: false, maxLength: 100),
                        OriginalId = c.Int(nullable: false),
                        Details = c.String(nullable: false),
                        DeletedBy_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.DeletedBy_Id)
                .Index(t => t.DeletedBy_Id);
            
            // Lookup named by EthnicityName with a required description.
            CreateTable(
                "dbo.Ethnicities",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        EthnicityName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Names a user as administrator of a facility, with both links required. Its audit
            // dates are called DateCreated and DateLastModified and use datetime2 with no
            // precision given; SQL Server defaults that to 7. No unique index covers the user and
            // facility pair, so the same assignment can be stored twice. No link cascades.
            CreateTable(
                "dbo.FacilityAdministrators",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DateCreated = c.DateTime(nullable: false, storeType: "datetime2"),
                        DateLastModified = c.DateTime(nullable: false, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        User_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.User_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.User_Id);
            
            // Stores message content as uncapped text with required Recieved and Processed dates.
            // No foreign key ties these rows to any other table. Because Processed cannot be null,
            // every row carries some date in it.
            CreateTable(
                "dbo.Hl7DemographicsMessage",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Content = c.String(),
                        Recieved = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Processed = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => t.Id);
            
            // Same shape as Hl7DemographicsMessage: uncapped Content and two required dates, with
            // no links to other tables.
            CreateTable(
                "dbo.Hl7LabPharmacyMessage",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Content = c.String(),
                        Recieved = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Processed = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                    })
                .PrimaryKey(t => t.Id);
            
            // Log rows with no foreign keys. User and Facility are plain text up to 100
            // characters, so entries outlive the users and facilities they mention and are never
            // checked against them. Level is capped at 5, RequestMethod and ExecutableVersion at
            // 10, and Url at 2000; a longer value fails the insert. Elapsed is a required bigint.
            // Message, Method, ResultData and ExceptionDetails are uncapped.
            CreateTable(
                "dbo.LogEntries",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Level = c.String(maxLength: 5),
                        Logged = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Controller = c.String(maxLength: 100),
                        Action = c.String(maxLength: 100),
                        RequestMethod = c.String(maxLength: 10),
                        RemoteAddress = c.String(maxLength: 100),
                        ExecutableVersion = c.String(maxLength: 10),
                        Url = c.String(maxLength: 2000),
                        Facility = c.String(maxLength: 100),
                        User = c.String(maxLength: 100),
                        Method = c.String(),
                        Message = c.String(),
                        Elapsed = c.Long(nullable: false),
                        ResultData = c.String(),
                        ExceptionDetails = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Dated certifications for a pharmacist. The link is required and does not cascade, so
            // a pharmacist with certifications cannot be deleted. CertificationDate has no
            // storeType and maps to datetime, with its 1753 lower bound.
            CreateTable(
                "dbo.PharmacistCertifications",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CertificationDate = c.DateTime(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Pharmacist_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Pharmacists", t => t.Pharmacist_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Pharmacist_Id);
            
            // Lookup named by StatusName with a required description.
            CreateTable(
                "dbo.PrescriptionStatus",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        StatusName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Lookup named by RaceName with a required description.
            CreateTable(
                "dbo.Races",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RaceName = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // VersionNo and Description are required text, and ReleaseNoteName is optional.
            // ReleaseDate has no storeType and so maps to SQL Server datetime, while Created and
            // LastModified use datetime2(7).
            CreateTable(
                "dbo.ReleaseNotes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ReleaseNoteName = c.String(),
                        Description = c.String(nullable: false),
                        VersionNo = c.String(nullable: false),
                        ReleaseDate = c.DateTime(nullable: false),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
            // Each event may name an acting user and a target user through two separate optional
            // links to RegistryUsers, plus an optional facility and event type. Logged is
            // required, and EventDetails is uncapped text. No link cascades, so a user who appears
            // in any event, as actor or target, cannot be deleted.
            CreateTable(
                "dbo.SecurityEvents",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Logged = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        EventDetails = c.String(),
                        ActingUser_Id = c.Int(),
                        Facility_Id = c.Int(),
                        SecurityEventType_Id = c.Int(),
                        TargetUser_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.ActingUser_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.SecurityEventTypes", t => t.SecurityEventType_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.TargetUser_Id)
                .Index(t => t.ActingUser_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.SecurityEventType_Id)
                .Index(t => t.TargetUser_Id);
            
            // Lookup of security event types, named by EventType and linked optionally from
            // SecurityEvents.
            CreateTable(
                "dbo.SecurityEventTypes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        EventType = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Marks a user as a system administrator through the required User_Id. The index on it
            // is not unique, so the same user can be listed more than once. The link does not
            // cascade, so a listed user cannot be deleted.
            CreateTable(
                "dbo.SystemAdministrators",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        User_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.User_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.User_Id);
            
            // A tag can attach to any of six owners: contact, facility, patient, pharmacist,
            // pharmacy or prescriber. Each owner link is optional and does not cascade, so an
            // owner that still has tags cannot be deleted. TagType is a required int with no
            // lookup table behind it, so the database does not check its values. TagText is
            // uncapped.
            CreateTable(
                "dbo.Tags",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TagType = c.Int(nullable: false),
                        TagText = c.String(),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Contact_Id = c.Int(),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        LastModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(),
                        Pharmacist_Id = c.Int(),
                        Pharmacy_Id = c.Int(),
                        Prescriber_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Contacts", t => t.Contact_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .ForeignKey("dbo.Pharmacists", t => t.Pharmacist_Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .Index(t => t.Contact_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.Pharmacist_Id)
                .Index(t => t.Pharmacy_Id)
                .Index(t => t.Prescriber_Id);
            
            // Link table keyed on the pair of ids, so a phone number is attached to a given
            // facility at most once. Both links cascade: deleting a facility or a phone number
            // removes the matching link rows. Each id column also gets its own index for lookups
            // from either side.
            CreateTable(
                "dbo.FacilityPhoneNumbers",
                c => new
                    {
                        Facility_Id = c.Int(nullable: false),
                        PhoneNumber_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Facility_Id, t.PhoneNumber_Id })
                .ForeignKey("dbo.Facilities", t => t.Facility_Id, cascadeDelete: true)
                .ForeignKey("dbo.PhoneNumbers", t => t.PhoneNumber_Id, cascadeDelete: true)
                .Index(t => t.Facility_Id)
                .Index(t => t.PhoneNumber_Id);
            
            // Same shape as FacilityPhoneNumbers: each contact and facility pair appears at most
            // once, and deleting either side removes its link rows.
            CreateTable(
                "dbo.ContactFacilities",
                c => new
                    {
                        Contact_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Contact_Id, t.Facility_Id })
                .ForeignKey("dbo.Contacts", t => t.Contact_Id, cascadeDelete: true)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id, cascadeDelete: true)
                .Index(t => t.Contact_Id)
                .Index(t => t.Facility_Id);
            
            // Same two-column key as the other link tables, but neither link cascades. A contact
            // or pharmacy that still has a row here cannot be deleted until that row is removed.
            CreateTable(
                "dbo.ContactPharmacies",
                c => new
                    {
                        Contact_Id = c.Int(nullable: false),
                        Pharmacy_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Contact_Id, t.Pharmacy_Id })
                .ForeignKey("dbo.Contacts", t => t.Contact_Id)
                .ForeignKey("dbo.Pharmacies", t => t.Pharmacy_Id)
                .Index(t => t.Contact_Id)
                .Index(t => t.Pharmacy_Id);
            
            // Grants permissions to roles. The pair key stops the same permission being granted to
            // one role twice, and deleting a role or a permission removes its grants.
            CreateTable(
                "dbo.RoleRegistryPermissions",
                c => new
                    {
                        Role_Id = c.Int(nullable: false),
                        RegistryPermission_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Role_Id, t.RegistryPermission_Id })
                .ForeignKey("dbo.Roles", t => t.Role_Id, cascadeDelete: true)
                .ForeignKey("dbo.RegistryPermissions", t => t.RegistryPermission_Id, cascadeDelete: true)
                .Index(t => t.Role_Id)
                .Index(t => t.RegistryPermission_Id);
            
            // Assigns roles to users. Both links cascade, so deleting a role unassigns it from
            // every user. Deleting a user would also remove its rows here, but that delete still
            // fails while the user is named as creator or modifier in any other table.
            CreateTable(
                "dbo.RegistryUserRoles",
                c => new
                    {
                        RegistryUser_Id = c.Int(nullable: false),
                        Role_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.RegistryUser_Id, t.Role_Id })
                .ForeignKey("dbo.RegistryUsers", t => t.RegistryUser_Id, cascadeDelete: true)
                .ForeignKey("dbo.Roles", t => t.Role_Id, cascadeDelete: true)
                .Index(t => t.RegistryUser_Id)
                .Index(t => t.Role_Id);
        }
        
        /// <summary>
        /// Reverses Up when the migrator rolls this migration back, in three phases: foreign keys
        /// first, then indexes, then tables. No object names are passed in. Each call rebuilds the
        /// name from its table and column strings exactly as Up's conventions produced it, so these
        /// strings must match Up or the drop fails on a missing object. The tables' data is lost
        /// along with them.
        /// </summary>
        public override void Down()
        {
            // Removes the constraint whose name is built from the three arguments, here
            // FK_dbo.Tags_dbo.Prescribers_Prescriber_Id. Dropping one foreign key does not depend
            // on any other, so the order of calls within this phase is free. What matters is that
            // the whole phase finishes before the first DropTable.
            DropForeignKey("dbo.Tags", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Tags", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Tags", "Pharmacist_Id", "dbo.Pharmacists");
            DropForeignKey("dbo.Tags", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.Tags", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Tags", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Tags", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Tags", "Contact_Id", "dbo.Contacts");
            // SystemAdministrators has three links into RegistryUsers, one for the administered
            // user and two for auditing; all three go here.
            DropForeignKey("dbo.SystemAdministrators", "User_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SystemAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SystemAdministrators", "CreatedBy_Id", "dbo.RegistryUsers");
            // SecurityEvents has two separate links into RegistryUsers, actor and target, and each
            // is dropped by its own column name.
            DropForeignKey("dbo.SecurityEvents", "TargetUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SecurityEvents", "SecurityEventType_Id", "dbo.SecurityEventTypes");
            DropForeignKey("dbo.SecurityEvents", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.SecurityEvents", "ActingUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ReleaseNotes", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ReleaseNotes", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PharmacistCertifications", "Pharmacist_Id", "dbo.Pharmacists");
            DropForeignKey("dbo.PharmacistCertifications", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PharmacistCertifications", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "User_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityAdministrators", "CreatedBy_Id", "dbo.RegistryUsers");
            // DeletedItems has a single foreign key, the required link to the user who made the
            // deletion.
            DropForeignKey("dbo.DeletedItems", "DeletedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineSettings", "SettingName_Id", "dbo.ClozapineSettingNames");
            DropForeignKey("dbo.ClozapineSettings", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineSettings", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ClozapineSettings", "CreatedBy_Id", "dbo.RegistryUsers");
            // The DrabeTros constraints are split into two runs, with these four first and the
            // rest after the ClozapineTreatments group. Since constraint drops are order-free, the
            // split does not change the outcome.
            DropForeignKey("dbo.DrabeTros", "SelectedDea_Id", "dbo.Deas");
            DropForeignKey("dbo.DrabeTros", "PrimaryDiagnosis_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.DrabeTros", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.DrabeTros", "PatientSex_Id", "dbo.Genders");
            // Patients' own constraints are scattered through this phase; this one to
            // TreatmentStatus comes first, and the others follow after the Prescriptions group.
            DropForeignKey("dbo.Patients", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.TestResults", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.SpecialConditions", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.SpecialConditions", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SpecialConditions", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentRationale_Id", "dbo.TreatmentRationales");
            // Removes the required report link to ClozapineTreatments, so both tables can later be
            // dropped in either order.
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentDetail_Id", "dbo.ClozapineTreatments");
            DropForeignKey("dbo.RemsAncLabReports", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsAncLabReports", "TestResult_Id", "dbo.TestResults");
            DropForeignKey("dbo.TestResults", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.TestResults", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.TestResults", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.RemsAncLabReports", "PatientGender_Id", "dbo.Genders");
            DropForeignKey("dbo.RemsAncLabReports", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.RemsAncLabReports", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.RemsAncLabReports", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPatientEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsPatientEnrollments", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.RemsPatientEnrollments", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.RemsPatientEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPatientEnrollments", "Gender_Id", "dbo.Genders");
            DropForeignKey("dbo.RemsPatientEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            // The Prescriptions group is interleaved with the constraints of Medications and
            // Pharmacists, the tables its links point at.
            DropForeignKey("dbo.Prescriptions", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.Prescriptions", "PrescriberOverrideCode_Id", "dbo.PrescriberOverrideCodes");
            DropForeignKey("dbo.Prescriptions", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Prescriptions", "OverrideCode_Id", "dbo.OverrideCodes");
            DropForeignKey("dbo.Prescriptions", "Medication_Id", "dbo.Medications");
            DropForeignKey("dbo.Medications", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Medications", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Prescriptions", "DispensedBy_Id", "dbo.Pharmacists");
            // Pharmacists' links to Pharmacies and Deas go here. Once they are gone, Pharmacies
            // and Deas can be dropped even though pharmacist rows still refer to them.
            DropForeignKey("dbo.Pharmacists", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Pharmacists", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Pharmacists", "Dea_Id", "dbo.Deas");
            DropForeignKey("dbo.Pharmacists", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "DispensedAt_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Prescriptions", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Patients", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Patients", "Gender_Id", "dbo.Genders");
            DropForeignKey("dbo.Patients", "FileLocation_Id", "dbo.FileLocations");
            DropForeignKey("dbo.PatientDiagnosis", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.PatientDiagnosis", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PatientDiagnosis", "DiagnosedBy_Id", "dbo.Prescribers");
            DropForeignKey("dbo.PatientDiagnosis", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PatientDiagnosis", "Code_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.Patients", "CreatedBy_Id", "dbo.RegistryUsers");
            // Starts the ClozapineTreatments group. Its link to DiagnosisCodes appears here, with
            // DiagnosisCodes' own links dropped in the middle of the group.
            DropForeignKey("dbo.ClozapineTreatments", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentRationale_Id", "dbo.TreatmentRationales");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentContinuation_Id", "dbo.TreatmentContinuations");
            DropForeignKey("dbo.ClozapineTreatments", "StopCode_Id", "dbo.StopCodes");
            DropForeignKey("dbo.ClozapineTreatments", "PrimaryDiagnosis_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.DiagnosisCodes", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DiagnosisCodes", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DiagnosisCodes", "CodeSet_Id", "dbo.CodeSets");
            DropForeignKey("dbo.ClozapineTreatments", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.ClozapineTreatments", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.ClozapineTreatments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineTreatments", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ClozapineTreatments", "CreatedBy_Id", "dbo.RegistryUsers");
            // ClozapineTreatments points at DrabeTros, and DrabeTros points at Patients.
            // ClozapineTreatments also points at Patients directly. Both paths have to be cut
            // before Patients or DrabeTros can be dropped.
            DropForeignKey("dbo.ClozapineTreatments", "Application_Id", "dbo.DrabeTros");
            // Removes the cascading DrabeTros-to-Patients link.
            DropForeignKey("dbo.DrabeTros", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.DrabeTros", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.DrabeTros", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "HistoricalFacility_Id", "dbo.Facilities");
            DropForeignKey("dbo.DrabeTros", "HistoricalDurationUnits_Id", "dbo.DurationUnits");
            DropForeignKey("dbo.DrabeTros", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.DrabeTros", "DirectorReviewedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "CreatedBy_Id", "dbo.RegistryUsers");
            // Removes the cascading comment-to-DrabeTros link, so deleting DrabeTros rows no
            // longer removes their comments.
            DropForeignKey("dbo.DrabeTroComments", "Application_Id", "dbo.DrabeTros");
            DropForeignKey("dbo.DrabeTroComments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTroComments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "ClozapineHistory_Id", "dbo.ClozapineUsageHistories");
            DropForeignKey("dbo.DrabeTros", "Brand_Id", "dbo.Brands");
            DropForeignKey("dbo.Alerts", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Alerts", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.AdHocReports", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.AdHocReportFilters", "AdHocReport_Id", "dbo.AdHocReports");
            DropForeignKey("dbo.AdHocReports", "CreatedBy_Id", "dbo.RegistryUsers");
            // The role link table's constraints are dropped before Roles' own audit links.
            DropForeignKey("dbo.RegistryUserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.RegistryUserRoles", "RegistryUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RoleRegistryPermissions", "RegistryPermission_Id", "dbo.RegistryPermissions");
            DropForeignKey("dbo.RoleRegistryPermissions", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.Roles", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Roles", "CreatedBy_Id", "dbo.RegistryUsers");
            // Together with the two PhoneNumbers audit links just below, this cuts the
            // RegistryUsers and PhoneNumbers cycle, which leaves either table free to be dropped.
            DropForeignKey("dbo.RegistryUsers", "PhoneNumber_Id", "dbo.PhoneNumbers");
            DropForeignKey("dbo.PhoneNumbers", "PhoneNumberType_Id", "dbo.PhoneNumberTypes");
            DropForeignKey("dbo.PhoneNumbers", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PhoneNumbers", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PhoneNumbers", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.ContactPharmacies", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.ContactPharmacies", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.Contacts", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ContactFacilities", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ContactFacilities", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.EmailAddresses", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "Prescriber_Id", "dbo.Prescribers");
            // Removes the PhoneNumbers link to RemsPrescriberEnrollments, one of the four owner
            // links PhoneNumbers carries.
            DropForeignKey("dbo.PhoneNumbers", "RemsPrescriberEnrollment_Id", "dbo.RemsPrescriberEnrollments");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "ContactPreferenceLookup_Id", "dbo.ContactPreferences");
            DropForeignKey("dbo.PhoneNumbers", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Prescribers", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PrescriberFacilities", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.PrescriberFacilities", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.EmailAddresses", "Prescriber_Id", "dbo.Prescribers");
            // Starts removing the three cascading owner links on Deas. The facility and pharmacy
            // links follow later in this phase.
            DropForeignKey("dbo.Deas", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Deas", "Verification_Id", "dbo.DeaVerificationStatus");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.TransmissionDetails", "TransmittedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.TransmissionDetails", "TransmissionStatus_Id", "dbo.RemsTransmissionStatus");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PharmacyRepresentativeCredentials", "RemsPharmacyEnrollment_Id", "dbo.RemsPharmacyEnrollments");
            DropForeignKey("dbo.PhoneNumbers", "Pharmacy_Id", "dbo.Pharmacies");
            // Removes the required pharmacy-to-facility link, after which Facilities can be
            // dropped regardless of pharmacy rows.
            DropForeignKey("dbo.Pharmacies", "ParentFacility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Pharmacies", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Pharmacies", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityPhoneNumbers", "PhoneNumber_Id", "dbo.PhoneNumbers");
            DropForeignKey("dbo.FacilityPhoneNumbers", "Facility_Id", "dbo.Facilities");
            // Removes the self-referencing parent link on Facilities.
            DropForeignKey("dbo.Facilities", "Parent_Id", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Facilities", "FacilityType_Id", "dbo.FacilityTypes");
            DropForeignKey("dbo.Deas", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescribers", "Credentials_Id", "dbo.Credentials");
            DropForeignKey("dbo.Prescribers", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.EmailAddresses", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.EmailAddresses", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Contacts", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Contacts", "ContactType_Id", "dbo.ContactTypes");
            // Last foreign key drop, which ends the first phase.
            DropForeignKey("dbo.AdHocReportColumns", "AdHocReport_Id", "dbo.AdHocReports");
            // Second phase. DropIndex builds the name IX_ followed by the listed columns joined by
            // underscores, here IX_Role_Id. The array must list the same columns, in the same
            // order, as the matching Index call in Up.
            DropIndex("dbo.RegistryUserRoles", new[] { "Role_Id" });
            DropIndex("dbo.RegistryUserRoles", new[] { "RegistryUser_Id" });
            DropIndex("dbo.RoleRegistryPermissions", new[] { "RegistryPermission_Id" });
            DropIndex("dbo.RoleRegistryPermissions", new[] { "Role_Id" });
            DropIndex("dbo.ContactPharmacies", new[] { "Pharmacy_Id" });
            DropIndex("dbo.ContactPharmacies", new[] { "Contact_Id" });
            DropIndex("dbo.ContactFacilities", new[] { "Facility_Id" });
            DropIndex("dbo.ContactFacilities", new[] { "Contact_Id" });
            DropIndex("dbo.FacilityPhoneNumbers", new[] { "PhoneNumber_Id" });
            DropIndex("dbo.FacilityPhoneNumbers", new[] { "Facility_Id" });
            DropIndex("dbo.Tags", new[] { "Prescriber_Id" });
            DropIndex("dbo.Tags", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Tags", new[] { "Pharmacist_Id" });
            DropIndex("dbo.Tags", new[] { "Patient_Id" });
            DropIndex("dbo.Tags", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Tags", new[] { "Facility_Id" });
            DropIndex("dbo.Tags", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Tags", new[] { "Contact_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "User_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "TargetUser_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "SecurityEventType_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "Facility_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "ActingUser_Id" });
            DropIndex("dbo.ReleaseNotes", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ReleaseNotes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "Pharmacist_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "User_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DeletedItems", new[] { "DeletedBy_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "SettingName_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "Facility_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "Patient_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "CreatedBy_Id" });
            DropIndex("dbo.TestResults", new[] { "Patient_Id" });
            DropIndex("dbo.TestResults", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.TestResults", new[] { "Facility_Id" });
            DropIndex("dbo.TestResults", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentRationale_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentDetail_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TestResult_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "PatientGender_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "Patient_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Patient_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Gender_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Medications", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Medications", new[] { "CreatedBy_Id" });
            // Unique indexes are dropped like plain ones, because uniqueness is not part of the
            // derived name. The same applies to RoleName, StationName, Number and UserName further
            // on.
            DropIndex("dbo.Medications", new[] { "NdcPackageCode" });
            DropIndex("dbo.Pharmacists", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Pharmacists", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Pharmacists", new[] { "Dea_Id" });
            DropIndex("dbo.Pharmacists", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Patient_Id" });
            DropIndex("dbo.Prescriptions", new[] { "PrescriberOverrideCode_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Prescriber_Id" });
            DropIndex("dbo.Prescriptions", new[] { "OverrideCode_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Medication_Id" });
            DropIndex("dbo.Prescriptions", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Facility_Id" });
            DropIndex("dbo.Prescriptions", new[] { "DispensedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "DispensedAt_Id" });
            DropIndex("dbo.Prescriptions", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Patient_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "DiagnosedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Code_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "CodeSet_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Patient_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentRationale_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentContinuation_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "StopCode_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "PrimaryDiagnosis_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Prescriber_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Facility_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Application_Id" });
            DropIndex("dbo.Patients", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.Patients", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Patients", new[] { "Gender_Id" });
            DropIndex("dbo.Patients", new[] { "FileLocation_Id" });
            DropIndex("dbo.Patients", new[] { "CreatedBy_Id" });
            // Drops the non-unique Ssn lookup index on Patients.
            DropIndex("dbo.Patients", new[] { "Ssn" });
            DropIndex("dbo.DrabeTroComments", new[] { "Application_Id" });
            DropIndex("dbo.DrabeTroComments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DrabeTroComments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "SelectedDea_Id" });
            DropIndex("dbo.DrabeTros", new[] { "PrimaryDiagnosis_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Prescriber_Id" });
            DropIndex("dbo.DrabeTros", new[] { "PatientSex_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Patient_Id" });
            DropIndex("dbo.DrabeTros", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.DrabeTros", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "HistoricalFacility_Id" });
            DropIndex("dbo.DrabeTros", new[] { "HistoricalDurationUnits_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Facility_Id" });
            DropIndex("dbo.DrabeTros", new[] { "DirectorReviewedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "ClozapineHistory_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Brand_Id" });
            DropIndex("dbo.Alerts", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Alerts", new[] { "CreatedBy_Id" });
            DropIndex("dbo.AdHocReportFilters", new[] { "AdHocReport_Id" });
            DropIndex("dbo.Roles", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Roles", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Roles", new[] { "RoleName" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "ContactPreferenceLookup_Id" });
            DropIndex("dbo.PrescriberFacilities", new[] { "Prescriber_Id" });
            DropIndex("dbo.PrescriberFacilities", new[] { "Facility_Id" });
            DropIndex("dbo.TransmissionDetails", new[] { "TransmittedBy_Id" });
            DropIndex("dbo.TransmissionDetails", new[] { "TransmissionStatus_Id" });
            DropIndex("dbo.PharmacyRepresentativeCredentials", new[] { "RemsPharmacyEnrollment_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "Pharmacy_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Pharmacies", new[] { "ParentFacility_Id" });
            DropIndex("dbo.Pharmacies", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Pharmacies", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "Parent_Id" });
            DropIndex("dbo.Facilities", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "FacilityType_Id" });
            DropIndex("dbo.Facilities", new[] { "CreatedBy_Id" });
            // Drops the unique StationName index.
            DropIndex("dbo.Facilities", new[] { "StationName" });
            DropIndex("dbo.Deas", new[] { "Prescriber_Id" });
            DropIndex("dbo.Deas", new[] { "Verification_Id" });
            DropIndex("dbo.Deas", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Deas", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Deas", new[] { "Facility_Id" });
            DropIndex("dbo.Deas", new[] { "CreatedBy_Id" });
            // Drops the unique index on Deas.Number.
            DropIndex("dbo.Deas", new[] { "Number" });
            DropIndex("dbo.Prescribers", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Prescribers", new[] { "Credentials_Id" });
            DropIndex("dbo.Prescribers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "Contact_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "Prescriber_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "ContactType_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "PhoneNumberType_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Contact_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "RemsPrescriberEnrollment_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Prescriber_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Pharmacy_Id" });
            DropIndex("dbo.RegistryUsers", new[] { "PhoneNumber_Id" });
            // Drops the unique UserName index.
            DropIndex("dbo.RegistryUsers", new[] { "UserName" });
            DropIndex("dbo.AdHocReportColumns", new[] { "AdHocReport_Id" });
            DropIndex("dbo.AdHocReports", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.AdHocReports", new[] { "CreatedBy_Id" });
            // Third phase. With every constraint created in Up already dropped, the tables can go
            // in any order; the link tables go first here. Dropping a table also removes its
            // primary key and all of its rows.
            DropTable("dbo.RegistryUserRoles");
            DropTable("dbo.RoleRegistryPermissions");
            DropTable("dbo.ContactPharmacies");
            DropTable("dbo.ContactFacilities");
            DropTable("dbo.FacilityPhoneNumbers");
            DropTable("dbo.Tags");
            DropTable("dbo.SystemAdministrators");
            // SecurityEventTypes goes before SecurityEvents, which once referenced it. That works
            // only because the constraint between them was dropped in the first phase.
            DropTable("dbo.SecurityEventTypes");
            DropTable("dbo.SecurityEvents");
            DropTable("dbo.ReleaseNotes");
            DropTable("dbo.Races");
            DropTable("dbo.PrescriptionStatus");
            DropTable("dbo.PharmacistCertifications");
            DropTable("dbo.LogEntries");
            DropTable("dbo.Hl7LabPharmacyMessage");
            DropTable("dbo.Hl7DemographicsMessage");
            DropTable("dbo.FacilityAdministrators");
            DropTable("dbo.Ethnicities");
            DropTable("dbo.DeletedItems");
            DropTable("dbo.ClozapineSettingNames");
            // ClozapineSettings is dropped after ClozapineSettingNames, again relying on the
            // earlier constraint drops.
            DropTable("dbo.ClozapineSettings");
            DropTable("dbo.SpecialConditions");
            DropTable("dbo.TestResults");
            DropTable("dbo.RemsAncLabReports");
            DropTable("dbo.RemsPatientEnrollments");
            DropTable("dbo.PrescriberOverrideCodes");
            DropTable("dbo.OverrideCodes");
            DropTable("dbo.Medications");
            DropTable("dbo.Pharmacists");
            DropTable("dbo.Prescriptions");
            DropTable("dbo.Genders");
            DropTable("dbo.FileLocations");
            DropTable("dbo.PatientDiagnosis");
            DropTable("dbo.TreatmentStatus");
            DropTable("dbo.TreatmentRationales");
            DropTable("dbo.TreatmentContinuations");
            DropTable("dbo.StopCodes");
            DropTable("dbo.CodeSets");
            DropTable("dbo.DiagnosisCodes");
            DropTable("dbo.ClozapineTreatments");
            // Patients goes right after ClozapineTreatments and long after its other child tables.
            DropTable("dbo.Patients");
            DropTable("dbo.MonitoringFrequencies");
            DropTable("dbo.DurationUnits");
            DropTable("dbo.DrabeTroComments");
            DropTable("dbo.ClozapineUsageHistories");
            DropTable("dbo.Brands");
            // DrabeTros goes after its comment table, and after ClozapineTreatments, which pointed
            // at it.
            DropTable("dbo.DrabeTros");
            DropTable("dbo.Alerts");
            DropTable("dbo.AdHocReportFilters");
            DropTable("dbo.RegistryPermissions");
            DropTable("dbo.Roles");
            DropTable("dbo.PhoneNumberTypes");
            DropTable("dbo.ContactPreferences");
            DropTable("dbo.RemsPrescriberEnrollments");
            DropTable("dbo.PrescriberFacilities");
            DropTable("dbo.DeaVerificationStatus");
            DropTable("dbo.RemsTransmissionStatus");
            DropTable("dbo.TransmissionDetails");
            DropTable("dbo.PharmacyRepresentativeCredentials");
            DropTable("dbo.RemsPharmacyEnrollments");
            DropTable("dbo.Pharmacies");
            DropTable("dbo.FacilityTypes");
            // Facilities goes before Deas, which referenced it through a cascading link that no
            // longer exists.
            DropTable("dbo.Facilities");
            DropTable("dbo.Deas");
            DropTable("dbo.Credentials");
            DropTable("dbo.Prescribers");
            DropTable("dbo.EmailAddresses");
            DropTable("dbo.ContactTypes");
            DropTable("dbo.Contacts");
            DropTable("dbo.PhoneNumbers");
            // RegistryUsers, the table most others linked to, goes near the end. With its links
            // already removed, this position is not required.
            DropTable("dbo.RegistryUsers");
            DropTable("dbo.AdHocReportColumns");
            // Last table dropped. After this, none of the tables created by Up remain.
            DropTable("dbo.AdHocReports");
        }
    }
}
