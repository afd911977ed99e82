/*
 * An Entity Framework 6 code-first migration that adds three tables and can remove them again. Up
 * creates FacilityUserRoles, FacilityUsers and RegistryUserStatus. Each has an identity Id,
 * required datetime2 created and modified timestamps, a required CreatedBy_Id and a nullable
 * LastModifiedBy_Id, both pointing at dbo.RegistryUsers. Down undoes the same schema in three
 * passes: foreign keys, then indexes, then tables. Because of the foreign keys, dbo.RegistryUsers,
 * dbo.Facilities and dbo.Roles must already exist when Up runs.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedNewTablesToDB : DbMigration
    {
        /// <summary>
        /// Applies the schema change. Every foreign key column also gets its own index, so Down has
        /// a matching DropIndex for each one.
        /// </summary>
        public override void Up()
        {
            // Joins a facility to a role. Facility_Id and Role_Id are required, so every row must
            // reference an existing facility and role. LastModifiedBy_Id is nullable, so a row
            // that was never edited can leave it empty.
            CreateTable(
                "dbo.FacilityUserRoles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CreatedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModifiedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                        Role_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .ForeignKey("dbo.Roles", t => t.Role_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.LastModifiedBy_Id)
                .Index(t => t.Role_Id);
            
            // Joins a facility to a registry user. Three of its four foreign keys target
            // dbo.RegistryUsers: the creator, the last modifier and the member user (User_Id). EF
            // tells these apart only by column name.
            CreateTable(
                "dbo.FacilityUsers",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CreatedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModifiedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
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
            
            // Status and Value are required strings with no maximum length. In SQL Server, EF6
            // maps these to nvarchar(max) by default.
            CreateTable(
                "dbo.RegistryUserStatus",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Status = c.String(nullable: false),
                        Value = c.String(nullable: false),
                        CreatedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModifiedDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.RegistryUsers", t => t.CreatedBy_Id)
                .ForeignKey("dbo.RegistryUsers", t => t.LastModifiedBy_Id)
                .Index(t => t.CreatedBy_Id)
                .Index(t => t.LastModifiedBy_Id);
            
        }
        
        /// <summary>
        /// Reverts Up. It covers the ten foreign keys, ten indexes and three tables that Up
        /// created, and must be kept in step with Up when either one changes.
        /// </summary>
        public override void Down()
        {
            // Each foreign key is named by its table, column and principal table, and must match
            // what Up declared. The constraints are dropped before their indexes and tables.
            DropForeignKey("dbo.RegistryUserStatus", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RegistryUserStatus", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUsers", "User_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUsers", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUsers", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityUsers", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.FacilityUserRoles", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUserRoles", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityUserRoles", "CreatedBy_Id", "dbo.RegistryUsers");
            // Each index is dropped by the column array it was created on. This runs after the
            // constraints that used those columns are gone.
            DropIndex("dbo.RegistryUserStatus", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RegistryUserStatus", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityUsers", new[] { "User_Id" });
            DropIndex("dbo.FacilityUsers", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityUsers", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityUsers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "Role_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "CreatedBy_Id" });
            // The tables are dropped in the reverse of their creation order in Up.
            DropTable("dbo.RegistryUserStatus");
            DropTable("dbo.FacilityUsers");
            DropTable("dbo.FacilityUserRoles");
        }
    }
}
