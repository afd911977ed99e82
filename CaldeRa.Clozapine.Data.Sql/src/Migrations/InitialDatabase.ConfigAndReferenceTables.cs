namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialDatabase : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "cnfg.Backup",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupDate = c.DateTime(nullable: false, precision: 7),
                        EntityID = c.Int(nullable: false),
                        VAMCID = c.Int(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.VAMC", t => t.VAMCID)
                .Index(t => t.VAMCID);
            
            CreateTable(
                "dbo.VAMC",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        VAMCName = c.String(nullable: false, maxLength: 100),
                        AccessCode = c.String(maxLength: 50, fixedLength: true, storeType: "nchar"),
                        VerifyCode = c.String(maxLength: 50, fixedLength: true, storeType: "nchar"),
                        CytologyVerificationCode = c.String(maxLength: 50, fixedLength: true, storeType: "nchar"),
                        IsActive = c.Boolean(nullable: false),
                        Data = c.String(unicode: false, storeType: "xml"),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        CreatedTransaction = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "cnfg.BackupPatient",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.Backup", t => t.BackupID)
                .Index(t => t.BackupID);
            
            CreateTable(
                "cnfg.BackupPatientLabValue",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientLabValueID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatient", t => t.BackupPatientID)
                .Index(t => t.BackupPatientID);
            
            CreateTable(
                "cnfg.BackupPatientLabValueAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientLabValueID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientLabValueAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatientLabValue", t => t.BackupPatientLabValueID)
                .Index(t => t.BackupPatientLabValueID);
            
            CreateTable(
                "cnfg.BackupPatientMedication",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientMedicationID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatient", t => t.BackupPatientID)
                .Index(t => t.BackupPatientID);
            
            CreateTable(
                "cnfg.BackupPatientMedicationAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientMedicationID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientMedicationAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatientMedication", t => t.BackupPatientMedicationID)
                .Index(t => t.BackupPatientMedicationID);
            
            CreateTable(
                "cnfg.BackupPatientVisit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientVisitID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatient", t => t.BackupPatientID)
                .Index(t => t.BackupPatientID);
            
            CreateTable(
                "cnfg.BackupPatientVisitAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientVisitID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientVisitAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatientVisit", t => t.BackupPatientVisitID)
                .Index(t => t.BackupPatientVisitID);
            
            CreateTable(
                "cnfg.BackupPatientCytology",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientCytologyID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatient", t => t.BackupPatientID)
                .Index(t => t.BackupPatientID);
            
            CreateTable(
                "cnfg.BackupPatientCytologyAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPatientCytologyID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PatientCytologyAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPatientCytology", t => t.BackupPatientCytologyID)
                .Index(t => t.BackupPatientCytologyID);
            
            CreateTable(
                "cnfg.BackupPharmacist",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PharmacistID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.Backup", t => t.BackupID)
                .Index(t => t.BackupID);
            
            CreateTable(
                "cnfg.BackupPharmacistAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupPharmacistID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PharmacistAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupPharmacist", t => t.BackupPharmacistID)
                .Index(t => t.BackupPharmacistID);
            
            CreateTable(
                "cnfg.BackupProvider",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ProviderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.Backup", t => t.BackupID)
                .Index(t => t.BackupID);
            
            CreateTable(
                "cnfg.BackupProviderAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        BackupProviderID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ProviderAuditID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("cnfg.BackupProvider", t => t.BackupProviderID)
                .Index(t => t.BackupProviderID);
            
            CreateTable(
                "dbo.PatientCytology",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        CytologyDate = c.DateTime(nullable: false, precision: 7),
                        EnteredByName = c.String(nullable: false, maxLength: 100),
                        EnteredByUID = c.String(maxLength: 50, unicode: false),
                        ScreenCollectReasonCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        ScreenCurrentCategory = c.String(maxLength: 50, unicode: false),
                        ScreenPreviousCategory = c.String(maxLength: 50, unicode: false),
                        IsFilm = c.Boolean(nullable: false),
                        Accuracy = c.String(),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(nullable: false),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientCytologyAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientCytologyID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                        CytologyDate = c.DateTime(nullable: false, precision: 7),
                        EnteredByName = c.String(maxLength: 100),
                        EnteredByUID = c.String(maxLength: 50, unicode: false),
                        ScreenCollectReasonCode = c.String(unicode: false),
                        ScreenCurrentCategory = c.String(unicode: false, storeType: "xml"),
                        ScreenPreviousCategory = c.String(unicode: false),
                        IsFilm = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientDrugTest",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        DrugTestDate = c.DateTime(nullable: false, precision: 7),
                        VAMCID = c.Int(nullable: false),
                        DrugTestResult = c.Int(nullable: false),
                        DrugTestTypeCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        EnteredByName = c.String(nullable: false, maxLength: 100, unicode: false),
                        EnteredByUID = c.String(maxLength: 50, unicode: false),
                        DrugTestResultCode = c.String(maxLength: 10, unicode: false),
                        DrugTestConfirmedIndicator = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedDate = c.DateTime(precision: 7),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientDrugTestAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientDrugTestID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                        DrugTestDate = c.DateTime(nullable: false, precision: 7),
                        VAMCID = c.Int(nullable: false),
                        DrugTestResult = c.Int(nullable: false),
                        DrugTestTypeCode = c.String(nullable: false, unicode: false),
                        EnteredByName = c.String(nullable: false, unicode: false),
                        EnteredByUID = c.String(maxLength: 50, unicode: false),
                        DrugTestResultCode = c.String(maxLength: 10, unicode: false),
                        DrugTestConfirmedIndicator = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedDate = c.DateTime(precision: 7, storeType: "datetime2"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientLabValue",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        TestDate = c.DateTime(nullable: false, precision: 7),
                        Value = c.Double(nullable: false),
                        VAMCID = c.Int(nullable: false),
                        ParameterCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        ParameterUnitCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        AgranSource = c.String(unicode: false),
                        Status = c.String(nullable: false, unicode: false, storeType: "xml"),
                        Note = c.String(unicode: false, storeType: "xml"),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientLabValueAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientLabValueID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                        TestDate = c.DateTime(nullable: false, precision: 7),
                        Value = c.Double(nullable: false),
                        VAMCID = c.Int(nullable: false),
                        ParameterCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        ParameterUnitCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        AgranSource = c.String(maxLength: 10, unicode: false),
                        Status = c.String(nullable: false, maxLength: 10, unicode: false),
                        Note = c.String(unicode: false, storeType: "xml"),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientMedication",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        MedicationDate = c.DateTime(nullable: false, precision: 7),
                        NextMedicationDate = c.DateTime(precision: 7),
                        PharmacistID = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        Instructions = c.String(unicode: false, storeType: "xml"),
                        Photosensitivity = c.Boolean(nullable: false),
                        Diarrhea = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        MedicationTypeID = c.Int(nullable: false),
                        Notification = c.String(maxLength: 1000, unicode: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientMedicationAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientMedicationID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                        MedicationDate = c.DateTime(nullable: false, precision: 7),
                        NextMedicationDate = c.DateTime(precision: 7, storeType: "datetime2"),
                        PharmacistID = c.Int(nullable: false),
                        Quantity = c.Int(nullable: false),
                        Instructions = c.String(unicode: false, storeType: "xml"),
                        Photosensitivity = c.Boolean(nullable: false),
                        Diarrhea = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        MedicationTypeID = c.Int(nullable: false),
                        MedicationTypeSSID = c.Int(nullable: false),
                        Notification = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientVisit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        VisitDate = c.DateTime(precision: 7),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        VisitTypeCode_OBSOLETE = c.String(maxLength: 10, unicode: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PatientVisitAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PatientVisitID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                        VisitDate = c.DateTime(precision: 7),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        VisitTypeCode_OBSOLETE = c.String(maxLength: 10, unicode: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.Pharmacist",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Active = c.Boolean(nullable: false),
                        Address1 = c.String(unicode: false, storeType: "xml"),
                        Address2 = c.String(unicode: false, storeType: "xml"),
                        Availability = c.String(unicode: false, storeType: "xml"),
                        City = c.String(unicode: false, storeType: "xml"),
                        CompanyName = c.String(unicode: false, storeType: "xml"),
                        DEANumber = c.String(unicode: false, storeType: "xml"),
                        Email = c.String(unicode: false, storeType: "xml"),
                        FirstName = c.String(unicode: false, storeType: "xml"),
                        LastName = c.String(unicode: false, storeType: "xml"),
                        Phone = c.String(unicode: false, storeType: "xml"),
                        Phone2 = c.String(unicode: false, storeType: "xml"),
                        State = c.String(unicode: false, storeType: "xml"),
                        Title = c.String(unicode: false, storeType: "xml"),
                        UID = c.String(maxLength: 50, unicode: false),
                        ZipCode = c.String(unicode: false, storeType: "xml"),
                        VAMCID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        PDMPPharmacistID = c.Int(),
                        PrimaryProviderUID = c.String(unicode: false),
                        PrimaryClinicIEN = c.String(maxLength: 50, unicode: false),
                        HomeMachine = c.String(unicode: false),
                        LastName1 = c.String(unicode: false),
                        NPI = c.String(unicode: false),
                        EmailType = c.String(unicode: false),
                        EmailCode = c.String(unicode: false),
                        EmailTemplateType = c.String(unicode: false),
                        SignatureFormatCode = c.String(unicode: false, storeType: "xml"),
                        ADPACType = c.String(unicode: false, storeType: "xml"),
                        ADPACCode = c.String(unicode: false, storeType: "xml"),
                        Division = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.PharmacistAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PharmacistID = c.Int(nullable: false),
                        Active = c.Boolean(nullable: false),
                        Address1 = c.String(unicode: false, storeType: "xml"),
                        Address2 = c.String(unicode: false, storeType: "xml"),
                        Availability = c.String(unicode: false, storeType: "xml"),
                        City = c.String(unicode: false, storeType: "xml"),
                        CompanyName = c.String(unicode: false, storeType: "xml"),
                        DEANumber = c.String(unicode: false, storeType: "xml"),
                        Email = c.String(unicode: false, storeType: "xml"),
                        FirstName = c.String(unicode: false, storeType: "xml"),
                        LastName = c.String(unicode: false, storeType: "xml"),
                        Phone = c.String(unicode: false, storeType: "xml"),
                        Phone2 = c.String(unicode: false, storeType: "xml"),
                        State = c.String(unicode: false, storeType: "xml"),
                        Title = c.String(unicode: false, storeType: "xml"),
                        UID = c.String(maxLength: 50, unicode: false),
                        ZipCode = c.String(unicode: false, storeType: "xml"),
                        VAMCID = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "med.Medication",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        MedicationTypeCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        GenericName = c.String(nullable: false, maxLength: 100),
                        BrandName = c.String(maxLength: 100),
                        Strength = c.Int(nullable: false),
                        UnitOfMeasure = c.String(nullable: false, maxLength: 50),
                        Directions = c.String(maxLength: 1000, unicode: false),
                        InitialDosePerDirection = c.Int(nullable: false),
                        DailyDosePerDirection = c.Int(nullable: false),
                        DailyIncreaseAmount = c.Int(nullable: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedUserName = c.String(unicode: false),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "med.MedicationProduct",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        MedicationID = c.Int(nullable: false),
                        Manufacturer = c.String(maxLength: 100),
                        Quantity = c.Int(nullable: false),
                        UnitOfMeasure = c.String(nullable: false, maxLength: 50),
                        NDCNumber = c.String(nullable: false, maxLength: 20),
                        IsCompound = c.Boolean(),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false),
                        CompoundID = c.Int(),
                        MedicationType = c.String(nullable: false, maxLength: 10, unicode: false),
                        LocalName = c.String(nullable: false, maxLength: 100),
                        LocalVAMCName = c.String(maxLength: 100),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "med.MedicationProductAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        MedicationProductID = c.Int(nullable: false),
                        MedicationID = c.Int(nullable: false),
                        Manufacturer = c.String(maxLength: 100),
                        Quantity = c.Int(nullable: false),
                        UnitOfMeasure = c.String(nullable: false, maxLength: 50),
                        NDCNumber = c.String(maxLength: 20),
                        IsCompound = c.Boolean(),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false),
                        LocalVAMCName = c.String(maxLength: 100),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "ref.Parameter",
                c => new
                    {
                        ParameterCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        Description = c.String(maxLength: 100),
                        ParameterTypeCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedUserName = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ParameterCode);
            
            CreateTable(
                "ref.ParameterType",
                c => new
                    {
                        ParameterTypeCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedUserName = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ParameterTypeCode);
            
            CreateTable(
                "ref.ParameterUnit",
                c => new
                    {
                        ParameterUnitCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false),
                        ModifiedUserName = c.String(unicode: false),
                    })
                .PrimaryKey(t => t.ParameterUnitCode);
            
            CreateTable(
                "ref.Provider",
                c => new
                    {
                        UID = c.String(nullable: false, maxLength: 50, unicode: false),
                        FirstName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        LastName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        Phone = c.String(unicode: false, storeType: "xml"),
                        Title = c.String(unicode: false, storeType: "xml"),
                        FederalProviderCode = c.String(unicode: false, storeType: "xml"),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        CreatedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        PrimaryProviderUID = c.String(unicode: false),
                        PrimaryClinicIEN = c.String(maxLength: 50, unicode: false),
                        IsSelectable = c.Boolean(nullable: false),
                        Division = c.String(unicode: false, storeType: "xml"),
                        PrimaryClinicName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.UID);
            
            CreateTable(
                "ref.ProviderAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        UID = c.String(nullable: false, maxLength: 50, unicode: false),
                        FirstName = c.String(maxLength: 100, unicode: false),
                        LastName = c.String(maxLength: 100, unicode: false),
                        Phone = c.String(unicode: false),
                        Title = c.String(unicode: false),
                        FederalProviderCode = c.String(unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        CreatedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "ref.ProviderDrugAllergy",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ProviderUID = c.String(nullable: false, maxLength: 50, unicode: false),
                        DrugAllergyCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "ref.ProviderDrugAllergyAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ProviderDrugAllergyID = c.Int(nullable: false),
                        ProviderUID = c.String(nullable: false, unicode: false),
                        DrugAllergyCode = c.String(nullable: false, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "ref.ProviderParameter",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ProviderUID = c.String(nullable: false, maxLength: 50, unicode: false),
                        ParameterCode = c.String(nullable: false, maxLength: 10, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        ModifiedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "ref.ProviderParameterAudit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ProviderParameterID = c.Int(nullable: false),
                        ProviderUID = c.String(maxLength: 50, unicode: false),
                        ParameterCode = c.String(nullable: false, unicode: false),
                        CreatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifiedDate = c.DateTime(precision: 7, storeType: "datetime2"),
                        CreatedTransaction = c.Int(),
                        CreatedUserName = c.String(nullable: false, unicode: false, storeType: "xml"),
                        ModifiedTransaction = c.Int(),
                        ModifiedUserName = c.String(unicode: false, storeType: "xml"),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "sync.Audit",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        UpdatedDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ResultCode = c.Int(nullable: false),
                        Message = c.String(unicode: false),
                        Exception = c.String(unicode: false),
                        VAMCID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
        }
        
        public override void Down()
        {
            DropForeignKey("cnfg.BackupPharmacist", "BackupID", "cnfg.Backup");
            DropForeignKey("cnfg.BackupPharmacistAudit", "BackupPharmacistID", "cnfg.BackupPharmacist");
            DropForeignKey("cnfg.BackupProvider", "BackupID", "cnfg.Backup");
            DropForeignKey("cnfg.BackupProviderAudit", "BackupProviderID", "cnfg.BackupProvider");
            DropForeignKey("cnfg.BackupPatientLabValue", "BackupPatientID", "cnfg.BackupPatient");
            DropForeignKey("cnfg.BackupPatientLabValueAudit", "BackupPatientLabValueID", "cnfg.BackupPatientLabValue");
            DropForeignKey("cnfg.BackupPatientMedication", "BackupPatientID", "cnfg.BackupPatient");
            DropForeignKey("cnfg.BackupPatientMedicationAudit", "BackupPatientMedicationID", "cnfg.BackupPatientMedication");
            DropForeignKey("cnfg.BackupPatientVisit", "BackupPatientID", "cnfg.BackupPatient");
            DropForeignKey("cnfg.BackupPatientVisitAudit", "BackupPatientVisitID", "cnfg.BackupPatientVisit");
            DropForeignKey("cnfg.BackupPatientCytology", "BackupPatientID", "cnfg.BackupPatient");
            DropForeignKey("cnfg.BackupPatientCytologyAudit", "BackupPatientCytologyID", "cnfg.BackupPatientCytology");
            DropForeignKey("cnfg.Backup", "VAMCID", "dbo.VAMC");
            DropIndex("cnfg.BackupPharmacistAudit", new[] { "BackupPharmacistID" });
            DropIndex("cnfg.BackupPharmacist", new[] { "BackupID" });
            DropIndex("cnfg.BackupProviderAudit", new[] { "BackupProviderID" });
            DropIndex("cnfg.BackupProvider", new[] { "BackupID" });
            DropIndex("cnfg.BackupPatientCytologyAudit", new[] { "BackupPatientCytologyID" });
            DropIndex("cnfg.BackupPatientCytology", new[] { "BackupPatientID" });
            DropIndex("cnfg.BackupPatientLabValueAudit", new[] { "BackupPatientLabValueID" });
            DropIndex("cnfg.BackupPatientLabValue", new[] { "BackupPatientID" });
            DropIndex("cnfg.BackupPatientMedicationAudit", new[] { "BackupPatientMedicationID" });
            DropIndex("cnfg.BackupPatientMedication", new[] { "BackupPatientID" });
            DropIndex("cnfg.BackupPatientVisitAudit", new[] { "BackupPatientVisitID" });
            DropIndex("cnfg.BackupPatientVisit", new[] { "BackupPatientID" });
            DropIndex("cnfg.Backup", new[] { "VAMCID" });
            DropTable("sync.Audit");
            DropTable("ref.ProviderParameterAudit");
            DropTable("ref.ProviderParameter");
            DropTable("ref.ProviderDrugAllergyAudit");
            DropTable("ref.ProviderDrugAllergy");
            DropTable("ref.ProviderAudit");
            DropTable("ref.Provider");
            DropTable("ref.ParameterUnit");
            DropTable("ref.ParameterType");
            DropTable("ref.Parameter");
            DropTable("med.MedicationProductAudit");
            DropTable("med.MedicationProduct");
            DropTable("med.Medication");
            DropTable("dbo.PharmacistAudit");
            DropTable("dbo.Pharmacist");
            DropTable("dbo.PatientVisitAudit");
            DropTable("dbo.PatientVisit");
            DropTable("dbo.PatientMedicationAudit");
            DropTable("dbo.PatientMedication");
            DropTable("dbo.PatientLabValueAudit");
            DropTable("dbo.PatientLabValue");
            DropTable("dbo.PatientDrugTestAudit");
            DropTable("dbo.PatientDrugTest");
            DropTable("dbo.PatientCytologyAudit");
            DropTable("dbo.PatientCytology");
            DropTable("cnfg.BackupProviderAudit");
            DropTable("cnfg.BackupProvider");
            DropTable("cnfg.BackupPharmacistAudit");
            DropTable("cnfg.BackupPharmacist");
            DropTable("cnfg.BackupPatientCytologyAudit");
            DropTable("cnfg.BackupPatientCytology");
            DropTable("cnfg.BackupPatientVisitAudit");
            DropTable("cnfg.BackupPatientVisit");
            DropTable("cnfg.BackupPatientMedicationAudit");
            DropTable("cnfg.BackupPatientMedication");
            DropTable("cnfg.BackupPatientLabValueAudit");
            DropTable("cnfg.BackupPatientLabValue");
            DropTable("cnfg.BackupPatient");
            DropTable("dbo.VAMC");
            DropTable("cnfg.Backup");
        }
    }
}
