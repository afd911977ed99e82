/*
 * Changes RegistryUsers.IsPrescriber from a required flag to a nullable one, and restores the
 * requirement on rollback.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangeIsPrescriberToNullable : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.RegistryUsers", "IsPrescriber", c => c.Boolean());
        }
        
        public override void Down()
        {
            // Matches the definition AddIsPrescriberToRegistryUser used, so both migrations agree
            // on the rolled-back shape.
            AlterColumn("dbo.RegistryUsers", "IsPrescriber", c => c.Boolean(nullable: false, defaultValue: false));
        }
    }
}
