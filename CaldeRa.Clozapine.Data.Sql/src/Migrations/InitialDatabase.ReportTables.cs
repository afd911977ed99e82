namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialDatabase : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.LogItem",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Title = c.String(maxLength: 50),
                        Description = c.String(maxLength: 50),
                        ShortDescription = c.String(maxLength: 50),
                        Application = c.String(maxLength: 10),
                        RemoteAddress = c.String(),
                        Url = c.String(),
                        RequestDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        UserAgent = c.String(),
                        StatusCode = c.Int(nullable: false),
                        ResponseDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Duration = c.Int(nullable: false),
                        Data = c.String(),
                        EventDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        Level = c.Int(nullable: false),
                        EventId = c.Int(nullable: false),
                        IsError = c.Boolean(nullable: false),
                        IsHandled = c.Boolean(nullable: false),
                        IsNotified = c.Boolean(nullable: false),
                        MachineName = c.String(),
                        UserName = c.String(),
                        CreatedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        UpdatedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ArchivedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ParentId = c.Int(),
                        SessionId = c.Int(),
                        CreatedBy = c.Int(nullable: false),
                        UpdatedBy = c.Int(),
                        FacilityId = c.Int(),
                        ReportId = c.Int(),
                        ReportGenerationId = c.Int(),
                        RejectionReasonId = c.Int(),
                        ClozapineId = c.Int(),
                        PatientId = c.Int(),
                        ThreadId = c.Int(),
                        ProcessId = c.Int(),
                        ErrorCode = c.Int(),
                        RetryCount = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            CreateTable(
                "dbo.Clozapines",
                c => new
                    {
                        ClozapineId = c.Int(nullable: false, identity: true),
                        Clozapine = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.ClozapineId);
            CreateTable(
                "dbo.Facilities",
                c => new
                    {
                        FacilityId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false),
                        Code = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.FacilityId);
            CreateTable(
                "dbo.New_Clozapine_Patient_Status",
                c => new
                    {
                        ClozapineId = c.Int(nullable: false, identity: true),
                        PatientIcn = c.String(maxLength: 10),
                        PatientName = c.String(maxLength: 10),
                        PatientSsn = c.String(maxLength: 10),
                        ProviderName = c.String(maxLength: 50),
                        StationName = c.String(maxLength: 50),
                        Status = c.String(maxLength: 50),
                        Comments = c.String(),
                        LastResultUnits = c.String(),
                        LastResultDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        NextResultDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastResultValue = c.String(),
                        CreatedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        UpdatedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy = c.Int(nullable: false),
                        UpdatedBy = c.Int(nullable: false),
                        FacilityId = c.Int(),
                        RejectionReasonId = c.Int(),
                        ReportGenerationId = c.Int(),
                    })
                .PrimaryKey(t => t.ClozapineId);
            CreateTable(
                "dbo.Rejection_Reasons",
                c => new
                    {
                        RejectionReasonId = c.Int(nullable: false, identity: true),
                        Reason = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.RejectionReasonId);
            CreateTable(
                "dbo.ReportGenerations",
                c => new
                    {
                        ReportGenerationId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false),
                        CreatedAt = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ReportGenerationDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ReportId = c.Int(nullable: false),
                        FacilityId = c.Int(),
                        ReportGenerationTypeId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ReportGenerationId);
            
            CreateTable(
                "dbo.ReportGenerationTypes",
                c => new
                    {
                        ReportGenerationTypeId = c.Int(nullable: false, identity: true),
                        Type = c.String(nullable: false),
                        Description = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.ReportGenerationTypeId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ReportGenerationTypes");
            DropTable("dbo.ReportGenerations");
            DropTable("dbo.Rejection_Reasons");
            DropTable("dbo.New_Clozapine_Patient_Status");
            DropTable("dbo.Facilities");
            DropTable("dbo.Clozapines");
            DropTable("dbo.LogItem");
        }
    }
}
