/*
 * Makes Roles.IsFacilityRole a required boolean; Down makes it nullable again.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemoveNullableFromIsFacilityRole : DbMigration
    {
        public override void Up()
        {
            // Up needs every existing IsFacilityRole value to be non-null.
            AlterColumn("dbo.Roles", "IsFacilityRole", b => b.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Roles", "IsFacilityRole", b => b.Boolean());
        }
    }
}
