/*
 * Adds a required IsPrescriber flag to RegistryUsers; Down drops the column, discarding any stored
 * values.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsPrescriberToRegistryUser : DbMigration
    {
        public override void Up()
        {
            // The false default gives existing rows a value, so they satisfy the non-null rule.
            AddColumn("dbo.RegistryUsers", "IsPrescriber", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.RegistryUsers", "IsPrescriber");
        }
    }
}
