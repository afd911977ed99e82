/*
 * Adds a nullable Facility_Id to dbo.Roles, with an index and a foreign key to dbo.Facilities.Id;
 * Down reverses each step.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NewDataStructures : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Roles", "Facility_Id", c => c.Int());
            CreateIndex("dbo.Roles", "Facility_Id");
            AddForeignKey("dbo.Roles", "Facility_Id", "dbo.Facilities", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Roles", "Facility_Id", "dbo.Facilities");
            // The name IX_Facility_Id is derived from the column and matches what CreateIndex
            // made.
            DropIndex("dbo.Roles", new[] { "Facility_Id" });
            DropColumn("dbo.Roles", "Facility_Id");
        }
    }
}
