/*
 * Adds a nullable boolean IsAuthorizedRepresentative column to ContactPharmacies, and Down drops
 * it again.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddContactPharmacyIsAuthorizedRep : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ContactPharmacies", "IsAuthorizedRepresentative", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ContactPharmacies", "IsAuthorizedRepresentative");
        }
    }
}
