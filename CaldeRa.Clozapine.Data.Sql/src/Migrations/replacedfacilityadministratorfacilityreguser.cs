/*
 * Removes the dbo.FacilityAdministrators table, which linked a facility to a user along with
 * creator and last-modifier users. Up drops its four foreign keys and four indexes before the
 * table. Down recreates the table empty, then adds its indexes and foreign keys in reverse order,
 * so rows deleted by Up are not restored.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class replacedfacilityadministratorfacilityreguser : DbMigration
    {
        public override void Up()
        {
            // Constraints and indexes are removed one by one, each named by its column, before
            // DropTable.
            DropForeignKey("dbo.FacilityAdministrators", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "User_Id", "dbo.RegistryUsers");
            DropIndex("dbo.FacilityAdministrators", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "User_Id" });
            DropTable("dbo.FacilityAdministrators");
        }
        
        public override void Down()
        {
            // Only LastModifiedBy_Id is nullable, so the creator, facility and user columns are
            // required, and both audit dates are stored as datetime2.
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
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.FacilityAdministrators", "User_Id");
            CreateIndex("dbo.FacilityAdministrators", "LastModifiedBy_Id");
            CreateIndex("dbo.FacilityAdministrators", "Facility_Id");
            CreateIndex("dbo.FacilityAdministrators", "CreatedBy_Id");
            // None of the restored foreign keys cascade on delete, so deleting a referenced user
            // or facility fails while rows still point to it.
            AddForeignKey("dbo.FacilityAdministrators", "User_Id", "dbo.RegistryUsers", "Id");
            AddForeignKey("dbo.FacilityAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers", "Id");
            AddForeignKey("dbo.FacilityAdministrators", "Facility_Id", "dbo.Facilities", "Id");
            AddForeignKey("dbo.FacilityAdministrators", "CreatedBy_Id", "dbo.RegistryUsers", "Id");
        }
    }
}
