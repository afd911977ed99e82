/*
 * Adds a nullable boolean IsFacilityRole column to dbo.Roles on upgrade and drops it on downgrade.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsFacilityToRole : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing rows get NULL.
            AddColumn("dbo.Roles", "IsFacilityRole", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Roles", "IsFacilityRole");
        }
    }
}
