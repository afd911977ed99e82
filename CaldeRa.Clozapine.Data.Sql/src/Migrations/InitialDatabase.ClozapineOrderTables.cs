/*
 * Builds the starting schema for the clozapine data store: Up creates eighteen tables with their
 * primary keys, foreign keys and indexes, and Down removes the same objects. Most tables share one
 * audit shape: non-null Created and Modified timestamps, plus nullable CreatedBy_Id, ModifiedBy_Id
 * and DeletedBy_Id links to dbo.Users. Patients, Sites, Facilities and Users are the hubs most
 * other tables point at, and only eight links cascade deletes. The other partial of
 * InitialDatabase gives EF the migration Id, a null Source and a Target model read from the
 * class's resources. Down has to remove the constraints before the tables, so it works in separate
 * passes.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialDatabase : DbMigration
    {
        /// <summary>
        /// Each table gets an int Id that SQL Server fills as an identity, so inserts must leave Id
        /// out. Each Index(...) call makes a plain non-unique, non-clustered index named IX_ plus
        /// the column, for example IX_Site_Id. A ForeignKey(...) without cascadeDelete gives a
        /// no-action constraint, so deleting a referenced row fails while any row still points at
        /// it. A c.String() with no length becomes nullable nvarchar(max), and a c.Int() without
        /// nullable:false becomes a nullable int.
        /// </summary>
        public override void Up()
        {
            // Setting rows hang off a key row through the required Key_Id, and that link cascades:
            // deleting a row of dbo.ApplicationSettingKeysV2 deletes all of its settings. Unlike
            // the other tables, Modified and Created here have no storeType, so they map to SQL
            // Server datetime rather than datetime2. Because datetime starts at 1753-01-01, a
            // default DateTime of 0001-01-01 saves in the other tables but is rejected here. The
            // three audit columns may be NULL and point at dbo.Users with no cascade.
            CreateTable(
                "dbo.ApplicationSettingsV2",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Key_Id = c.Int(nullable: false),
                        RollingKey = c.String(),
                        Description = c.String(),
                        Modified = c.DateTime(nullable: false),
                        Created = c.DateTime(nullable: false),
                        ModifiedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ApplicationSettingKeysV2", t => t.Key_Id, cascadeDelete: true)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Key_Id)
                .Index(t => t.ModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.DeletedBy_Id);
            
            // Holds the key definitions that settings point to. Category, Name and DataType are
            // nullable nvarchar(max) with no unique index, so the schema alone does not stop two
            // keys from sharing a name. Removing a key removes its settings through the cascade
            // declared on dbo.ApplicationSettingsV2.
            CreateTable(
                "dbo.ApplicationSettingKeysV2",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Category = c.String(),
                        Name = c.String(),
                        DataType = c.String(),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Each order row is tied to a required Site, Facility and Patient. Only the Patient
            // link cascades: deleting a patient deletes that patient's orders, and each deleted
            // order takes its dbo.ClozapineOrderHistories rows with it through that table's own
            // cascade. A site or facility that has orders cannot be deleted while those orders
            // remain. Requested, scheduled and dispensed doses share one shape: DoseOne and
            // DoseTwo are bare nullable ints, while DoseThree_Id points at dbo.ClozapineDoseTypes.
            // DispensingSite_Id is optional. Unlike most tables here, this one has no CreatedBy,
            // ModifiedBy or DeletedBy columns.
            CreateTable(
                "dbo.ClozapineOrders",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Site_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(nullable: false),
                        Patient_Id = c.Int(nullable: false),
                        RequestedDoseOne = c.Int(),
                        RequestedDoseTwo = c.Int(),
                        RequestedDoseThree_Id = c.Int(),
                        ScheduledDoseOne = c.Int(),
                        ScheduledDoseTwo = c.Int(),
                        ScheduledDoseThree_Id = c.Int(),
                        DispensingSite_Id = c.Int(),
                        DispensedDoseOne = c.Int(),
                        DispensedDoseTwo = c.Int(),
                        DispensedDoseThree_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.DispensedDoseThree_Id)
                .ForeignKey("dbo.DispensingSites", t => t.DispensingSite_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.RequestedDoseThree_Id)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.ScheduledDoseThree_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.RequestedDoseThree_Id)
                .Index(t => t.ScheduledDoseThree_Id)
                .Index(t => t.DispensingSite_Id)
                .Index(t => t.DispensedDoseThree_Id);
            
            // Supplies the rows that the DoseThree_Id columns of orders and order histories point
            // at, each holding a DoseTypeValue and a DoseTypeName as text. Those references have
            // no cascade, so a dose type still used by any order or history row cannot be deleted.
            CreateTable(
                "dbo.ClozapineDoseTypes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        DoseTypeValue = c.String(),
                        DoseTypeName = c.String(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // The audit columns here point back at dbo.Users itself and may be NULL, which lets
            // the first user row be inserted before any user exists to name. Site_Id is required,
            // so a site must exist before the user. Because dbo.Sites has nullable audit columns
            // too, seeding runs in this order: a site with NULL audit fields, then a user, then
            // later rows that name that user. The contact fields are free nullable text.
            CreateTable(
                "dbo.Users",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Name = c.String(),
                        Title = c.String(),
                        ServiceSection = c.String(),
                        PhoneWork = c.String(),
                        PhoneMobile = c.String(),
                        PhoneFax = c.String(),
                        Email = c.String(),
                        Site_Id = c.Int(nullable: false),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Apart from its audit columns, this table has no links to other tables, and no table
            // in this migration references it. Value and DataState are required ints, and
            // Description is optional text.
            CreateTable(
                "dbo.Disposition",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Value = c.Int(nullable: false),
                        Description = c.String(),
                        DataState = c.Int(nullable: false),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Patient_Id and Site_Id are both optional, and neither link cascades. Unlike orders,
            // notes and diagnoses, a patient with test rows therefore cannot be deleted until
            // those rows are removed or their Patient_Id is set to NULL. StartDate is required and
            // EndDate may be NULL. HasException is a required flag, with ExceptionDescription as
            // free text beside it.
            CreateTable(
                "dbo.DiagnosisTests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        TestName = c.String(),
                        StartDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        EndDate = c.DateTime(storeType: "datetime2"),
                        HasException = c.Boolean(nullable: false),
                        ExceptionDescription = c.String(),
                        Site_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                        Patient_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id)
                .Index(t => t.Patient_Id);
            
            // Each patient needs a Site and a Facility, and the facility is held in
            // Facility_Id_V2. That Facilities link cascades, so deleting a facility deletes its
            // patients, and the cascades on dbo.ClozapineOrders, dbo.RoundingNotes and
            // dbo.PatientDiagnosis then remove those patients' rows in those tables. The whole
            // delete fails if a DiagnosisTests or DiagnosisTestsLogs row still points at one of
            // those patients. Age is stored as its own required int next to DateOfBirth, so the
            // schema does not keep the two in step. ICN and DFN are created here as nullable text.
            CreateTable(
                "dbo.Patients",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Gender = c.String(),
                        DateOfBirth = c.DateTime(nullable: false, storeType: "datetime2"),
                        Age = c.Int(nullable: false),
                        SSN = c.String(),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        HasLocalOverride = c.Boolean(nullable: false),
                        Site_Id = c.Int(nullable: false),
                        Facility_Id_V2 = c.Int(nullable: false),
                        LocalPatientIdentifier = c.String(),
                        LocalPatientIdentifierType = c.Int(nullable: false),
                        ICN = c.String(),
                        DFN = c.String(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id_V2, cascadeDelete: true)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.Facility_Id_V2)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Patients and Roles reference this table through cascading links, while
            // ClozapineOrders and PatientDiagnosis reference it through no-action ones. Deleting a
            // facility therefore fans out to its patients and roles, but it is blocked by any
            // order or diagnosis row that still names the facility and that no cascade removes.
            // Name, state and TALMEVIK are nullable text.
            CreateTable(
                "dbo.Facilities",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        state = c.String(),
                        TALMEVIK = c.String(),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        ModifiedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.ModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.DeletedBy_Id);
            
            // Each role belongs to one required facility and is deleted along with it. That delete
            // then reaches dbo.UserRoles, whose Role_Id link also cascades, so removing a facility
            // removes its roles and the user-role rows for them. VistaID and Name are nullable
            // text, and this table has no audit columns.
            CreateTable(
                "dbo.Roles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        VistaID = c.String(),
                        Name = c.String(),
                        Facility_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id, cascadeDelete: true)
                .Index(t => t.Facility_Id);
            
            // Notes are deleted with their patient through the cascading Patient_Id link, while
            // the Site link has no cascade. StartDate and EndDate are both required. DateClosed
            // may be NULL, and the schema does not tie it to the IsOpen flag. ClosedBy_Id is a
            // plain nullable int: Up declares no foreign key or index for it, so the database does
            // not check it against dbo.Users.
            CreateTable(
                "dbo.RoundingNotes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Site_Id = c.Int(nullable: false),
                        Patient_Id = c.Int(nullable: false),
                        Category = c.String(),
                        StartDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        EndDate = c.DateTime(nullable: false, storeType: "datetime2"),
                        Comment = c.String(),
                        IsOpen = c.Boolean(nullable: false),
                        DateClosed = c.DateTime(storeType: "datetime2"),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                        ClosedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Diagnosis is the only string in this table declared nullable:false, so an insert
            // with a null diagnosis fails, while icd9, icd10 and Description may be left empty.
            // Rows are deleted with their patient through the cascading Patient_Id link.
            // Facility_Id is optional, and its link has no cascade of its own. DiagnosedDate may
            // be NULL.
            CreateTable(
                "dbo.PatientDiagnosis",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Diagnosis = c.String(nullable: false),
                        icd9 = c.String(),
                        icd10 = c.String(),
                        Description = c.String(),
                        DiagnosisSource = c.Int(nullable: false),
                        Site_Id = c.Int(nullable: false),
                        Patient_Id = c.Int(nullable: false),
                        DiagnosedDate = c.DateTime(storeType: "datetime2"),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                        Facility_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id, cascadeDelete: true)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id)
                .Index(t => t.Facility_Id);
            
            // Facility_Id is a required int, but Up gives it no foreign key or index, so the
            // database does not check it against dbo.Facilities. Users, patients, orders, order
            // histories, notes, diagnoses, tests, logs, profiles and dispensing sites all point at
            // Sites without cascade. A site still named by any of them therefore cannot be
            // deleted. LocationId, StationNumber and BOCode are optional text.
            CreateTable(
                "dbo.Sites",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LocationId = c.String(),
                        Name = c.String(),
                        StationNumber = c.String(),
                        BOCode = c.String(),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Facility_Id = c.Int(nullable: false),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Sites_Id (with a trailing s) is an optional, non-cascading link to dbo.Sites with a
            // plain non-unique index, so two profiles may name the same site. TalmevikOptions is a
            // required int. The table records CreatedBy and ModifiedBy but, unlike most tables
            // here, has no DeletedBy_Id.
            CreateTable(
                "dbo.SiteProfiles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TalmevikOptions = c.Int(nullable: false),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Sites_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Sites", t => t.Sites_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Sites_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Links a user to a role. Role_Id is required and cascades, so removing a role removes
            // its links. There are two user columns: User_Id is the nullable one with a foreign
            // key and an index, while UserId is a required int with no constraint. Only User_Id is
            // checked against dbo.Users. AuthorizationTypeId is a required int with no foreign
            // key.
            CreateTable(
                "dbo.UserRoles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        AuthorizationTypeId = c.Int(nullable: false),
                        UserId = c.Int(nullable: false),
                        Role_Id = c.Int(nullable: false),
                        User_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Roles", t => t.Role_Id, cascadeDelete: true)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Role_Id)
                .Index(t => t.User_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Rows here repeat an order's dose fields in the same requested, scheduled and
            // dispensed shape as dbo.ClozapineOrders. ClozapineOrder_Id is required and cascades,
            // so an order's history rows are deleted with the order. Site_Id is nullable here,
            // although it is required on orders. The table has no Patient or Facility columns; the
            // patient is reached through the order. Unlike orders, this table carries the three
            // audit links to dbo.Users.
            CreateTable(
                "dbo.ClozapineOrderHistories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Site_Id = c.Int(),
                        ClozapineOrder_Id = c.Int(nullable: false),
                        RequestedDoseOne = c.Int(),
                        RequestedDoseTwo = c.Int(),
                        RequestedDoseThree_Id = c.Int(),
                        DispensingSite_Id = c.Int(),
                        DispensedDoseOne = c.Int(),
                        DispensedDoseTwo = c.Int(),
                        DispensedDoseThree_Id = c.Int(),
                        ScheduledDoseOne = c.Int(),
                        ScheduledDoseTwo = c.Int(),
                        ScheduledDoseThree_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.DispensedDoseThree_Id)
                .ForeignKey("dbo.DispensingSites", t => t.DispensingSite_Id)
                .ForeignKey("dbo.ClozapineOrders", t => t.ClozapineOrder_Id, cascadeDelete: true)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.RequestedDoseThree_Id)
                .ForeignKey("dbo.ClozapineDoseTypes", t => t.ScheduledDoseThree_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.ClozapineOrder_Id)
                .Index(t => t.RequestedDoseThree_Id)
                .Index(t => t.DispensingSite_Id)
                .Index(t => t.DispensedDoseThree_Id)
                .Index(t => t.ScheduledDoseThree_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Site_Id is an optional, non-cascading link to dbo.Sites. Orders and order histories
            // name a dispensing site through nullable DispensingSite_Id links with no cascade, so
            // a dispensing site that is in use cannot be deleted. Facility_VistaID, StationNumber
            // and the pharmacy phone and fax numbers are optional text.
            CreateTable(
                "dbo.DispensingSites",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Facility_VistaID = c.String(),
                        StationNumber = c.String(),
                        PharmacyPhone = c.String(),
                        PharmacyFax = c.String(),
                        Site_Id = c.Int(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
            // Log rows store PatientName as text beside PatientId, a nullable, non-cascading link
            // to dbo.Patients. A logged patient therefore cannot be deleted until PatientId is
            // cleared or the log row is removed. ExecutedBy_Id points at dbo.Users like the audit
            // columns, but Up gives it no index, so Down has no DropIndex for it. Type is a
            // required int, and Operation and OperationOutcome are free text.
            CreateTable(
                "dbo.DiagnosisTestsLogs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Modified = c.DateTime(nullable: false, storeType: "datetime2"),
                        Created = c.DateTime(nullable: false, storeType: "datetime2"),
                        Type = c.Int(nullable: false),
                        Site_Id = c.Int(),
                        PatientName = c.String(),
                        PatientId = c.Int(),
                        Operation = c.String(),
                        ExecutedBy_Id = c.Int(),
                        OperationOutcome = c.String(),
                        DeletedBy_Id = c.Int(),
                        CreatedBy_Id = c.Int(),
                        ModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Patients", t => t.PatientId)
                .ForeignKey("dbo.Users", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Users", t => t.DeletedBy_Id)
                .ForeignKey("dbo.Users", t => t.ExecutedBy_Id)
                .ForeignKey("dbo.Users", t => t.ModifiedBy_Id)
                .ForeignKey("dbo.Sites", t => t.Site_Id)
                .Index(t => t.Site_Id)
                .Index(t => t.PatientId)
                .Index(t => t.DeletedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.ModifiedBy_Id);
            
        }
        
        /// <summary>
        /// Works in three passes: first the foreign keys, then the indexes, then the tables. SQL
        /// Server refuses to drop a table that a foreign key constraint still references, and these
        /// tables reference each other in cycles such as Users and Sites, so the constraints must
        /// all be gone before the first DropTable. Each call must name the same table, column and
        /// principal table as Up, because EF builds the object names from those arguments.
        /// </summary>
        public override void Down()
        {
            // EF derives the constraint name from these arguments as FK_ plus the dependent table,
            // the principal table and the column, here
            // FK_dbo.DiagnosisTestsLogs_dbo.Sites_Site_Id, which is the name Up's ForeignKey(...)
            // produced.
            DropForeignKey("dbo.DiagnosisTestsLogs", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.DiagnosisTestsLogs", "ModifiedBy_Id", "dbo.Users");
            // ExecutedBy_Id has a constraint to drop but no index, so it appears only in this
            // pass.
            DropForeignKey("dbo.DiagnosisTestsLogs", "ExecutedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTestsLogs", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTestsLogs", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTestsLogs", "PatientId", "dbo.Patients");
            DropForeignKey("dbo.DispensingSites", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.DispensingSites", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DispensingSites", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DispensingSites", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineOrderHistories", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineOrderHistories", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineOrderHistories", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineOrderHistories", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.ClozapineOrderHistories", "ScheduledDoseThree_Id", "dbo.ClozapineDoseTypes");
            DropForeignKey("dbo.ClozapineOrderHistories", "RequestedDoseThree_Id", "dbo.ClozapineDoseTypes");
            // This constraint carried the cascade from orders to their history rows.
            DropForeignKey("dbo.ClozapineOrderHistories", "ClozapineOrder_Id", "dbo.ClozapineOrders");
            DropForeignKey("dbo.ClozapineOrderHistories", "DispensingSite_Id", "dbo.DispensingSites");
            DropForeignKey("dbo.ClozapineOrderHistories", "DispensedDoseThree_Id", "dbo.ClozapineDoseTypes");
            DropForeignKey("dbo.ApplicationSettingsV2", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ApplicationSettingsV2", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ApplicationSettingsV2", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ApplicationSettingsV2", "Key_Id", "dbo.ApplicationSettingKeysV2");
            DropForeignKey("dbo.ApplicationSettingKeysV2", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ApplicationSettingKeysV2", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ApplicationSettingKeysV2", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineOrders", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.ClozapineOrders", "ScheduledDoseThree_Id", "dbo.ClozapineDoseTypes");
            DropForeignKey("dbo.ClozapineOrders", "RequestedDoseThree_Id", "dbo.ClozapineDoseTypes");
            DropForeignKey("dbo.ClozapineOrders", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.ClozapineOrders", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ClozapineOrders", "DispensingSite_Id", "dbo.DispensingSites");
            DropForeignKey("dbo.ClozapineOrders", "DispensedDoseThree_Id", "dbo.ClozapineDoseTypes");
            DropForeignKey("dbo.UserRoles", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.UserRoles", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.UserRoles", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.UserRoles", "User_Id", "dbo.Users");
            // Dropping this removes the cascade from roles to user-role rows.
            DropForeignKey("dbo.UserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.ClozapineDoseTypes", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineDoseTypes", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.ClozapineDoseTypes", "CreatedBy_Id", "dbo.Users");
            // Users and Sites point at each other (Users.Site_Id and the audit columns on Sites),
            // so neither table could be dropped while both constraints stand.
            DropForeignKey("dbo.Users", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.Users", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SiteProfiles", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SiteProfiles", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.SiteProfiles", "Sites_Id", "dbo.Sites");
            DropForeignKey("dbo.DiagnosisTests", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.Sites", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sites", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Sites", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.RoundingNotes", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.RoundingNotes", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.RoundingNotes", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.PatientDiagnosis", "Site_Id", "dbo.Sites");
            DropForeignKey("dbo.Roles", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Patients", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.RoundingNotes", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.PatientDiagnosis", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.PatientDiagnosis", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.PatientDiagnosis", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Patients", "DeletedBy_Id", "dbo.Users");
            // Together with the ModifiedBy_Id drop above, these remove the links from dbo.Users to
            // itself that Up created.
            DropForeignKey("dbo.Users", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Users", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Patients", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Disposition", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Disposition", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Disposition", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTests", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTests", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTests", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.DiagnosisTests", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.Patients", "Site_Id", "dbo.Sites");
            // This is the cascading link that made deleting a facility delete its patients.
            DropForeignKey("dbo.Patients", "Facility_Id_V2", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "ModifiedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Facilities", "DeletedBy_Id", "dbo.Users");
            DropForeignKey("dbo.Facilities", "CreatedBy_Id", "dbo.Users");
            DropForeignKey("dbo.RoundingNotes", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.PatientDiagnosis", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.PatientDiagnosis", "Facility_Id", "dbo.Facilities");
            // DropIndex(table, columns) rebuilds the name IX_ plus the column names, here
            // IX_ModifiedBy_Id, which matches what Index(...) made in Up. Index names only need to
            // be unique within a table, which is why the same IX_ name repeats across tables.
            DropIndex("dbo.DiagnosisTestsLogs", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.DiagnosisTestsLogs", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DiagnosisTestsLogs", new[] { "DeletedBy_Id" });
            DropIndex("dbo.DiagnosisTestsLogs", new[] { "PatientId" });
            DropIndex("dbo.DiagnosisTestsLogs", new[] { "Site_Id" });
            DropIndex("dbo.DispensingSites", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.DispensingSites", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DispensingSites", new[] { "DeletedBy_Id" });
            DropIndex("dbo.DispensingSites", new[] { "Site_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "DeletedBy_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "ScheduledDoseThree_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "DispensedDoseThree_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "DispensingSite_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "RequestedDoseThree_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "ClozapineOrder_Id" });
            DropIndex("dbo.ClozapineOrderHistories", new[] { "Site_Id" });
            DropIndex("dbo.ApplicationSettingsV2", new[] { "DeletedBy_Id" });
            DropIndex("dbo.ApplicationSettingsV2", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ApplicationSettingsV2", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.ApplicationSettingsV2", new[] { "Key_Id" });
            DropIndex("dbo.ApplicationSettingKeysV2", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.ApplicationSettingKeysV2", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ApplicationSettingKeysV2", new[] { "DeletedBy_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "DispensedDoseThree_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "ScheduledDoseThree_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "DispensingSite_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "RequestedDoseThree_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "Patient_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "Facility_Id" });
            DropIndex("dbo.ClozapineOrders", new[] { "Site_Id" });
            DropIndex("dbo.UserRoles", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.UserRoles", new[] { "CreatedBy_Id" });
            DropIndex("dbo.UserRoles", new[] { "DeletedBy_Id" });
            DropIndex("dbo.UserRoles", new[] { "User_Id" });
            DropIndex("dbo.UserRoles", new[] { "Role_Id" });
            DropIndex("dbo.ClozapineDoseTypes", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.ClozapineDoseTypes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ClozapineDoseTypes", new[] { "DeletedBy_Id" });
            DropIndex("dbo.Users", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Users", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Users", new[] { "DeletedBy_Id" });
            DropIndex("dbo.Users", new[] { "Site_Id" });
            DropIndex("dbo.SiteProfiles", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.SiteProfiles", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SiteProfiles", new[] { "Sites_Id" });
            DropIndex("dbo.DiagnosisTests", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.DiagnosisTests", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DiagnosisTests", new[] { "DeletedBy_Id" });
            DropIndex("dbo.DiagnosisTests", new[] { "Site_Id" });
            DropIndex("dbo.DiagnosisTests", new[] { "Patient_Id" });
            DropIndex("dbo.Sites", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Sites", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Sites", new[] { "DeletedBy_Id" });
            DropIndex("dbo.RoundingNotes", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.RoundingNotes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RoundingNotes", new[] { "DeletedBy_Id" });
            DropIndex("dbo.RoundingNotes", new[] { "Patient_Id" });
            DropIndex("dbo.RoundingNotes", new[] { "Site_Id" });
            DropIndex("dbo.Roles", new[] { "Facility_Id" });
            DropIndex("dbo.Facilities", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "DeletedBy_Id" });
            DropIndex("dbo.Patients", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Patients", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Patients", new[] { "DeletedBy_Id" });
            DropIndex("dbo.Patients", new[] { "Facility_Id_V2" });
            DropIndex("dbo.Patients", new[] { "Site_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Facility_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "DeletedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Patient_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Site_Id" });
            DropIndex("dbo.Disposition", new[] { "ModifiedBy_Id" });
            DropIndex("dbo.Disposition", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Disposition", new[] { "DeletedBy_Id" });
            // No foreign key remains at this point, so the tables can be dropped in any order, and
            // dropping a table also removes its primary key.
            DropTable("dbo.DiagnosisTestsLogs");
            DropTable("dbo.DispensingSites");
            DropTable("dbo.ClozapineOrderHistories");
            DropTable("dbo.UserRoles");
            DropTable("dbo.SiteProfiles");
            // Sites can be dropped before dbo.Users only because the Users.Site_Id constraint was
            // removed in the first pass.
            DropTable("dbo.Sites");
            DropTable("dbo.PatientDiagnosis");
            DropTable("dbo.RoundingNotes");
            DropTable("dbo.Roles");
            DropTable("dbo.Facilities");
            DropTable("dbo.Patients");
            DropTable("dbo.DiagnosisTests");
            DropTable("dbo.Disposition");
            DropTable("dbo.Users");
            DropTable("dbo.ClozapineDoseTypes");
            DropTable("dbo.ClozapineOrders");
            DropTable("dbo.ApplicationSettingKeysV2");
            DropTable("dbo.ApplicationSettingsV2");
        }
    }
}
