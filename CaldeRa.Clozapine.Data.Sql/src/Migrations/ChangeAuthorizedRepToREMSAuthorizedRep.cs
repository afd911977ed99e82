/*
 * Replaces the IsAuthorizedRepresentative column with IsREMSAuthorizedRepresentative, both
 * nullable booleans.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangeAuthorizedRepToREMSAuthorizedRep : DbMigration
    {
        public override void Up()
        {
            // Nothing copies values between the two columns, so whatever the dropped column held
            // is lost in either direction.
            AddColumn("dbo.ContactPharmacies", "IsREMSAuthorizedRepresentative", c => c.Boolean());
            DropColumn("dbo.ContactPharmacies", "IsAuthorizedRepresentative");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ContactPharmacies", "IsAuthorizedRepresentative", c => c.Boolean());
            DropColumn("dbo.ContactPharmacies", "IsREMSAuthorizedRepresentative");
        }
    }
}
