/*
 * Adds a non-nullable IsDeleted boolean to ContactPharmacies, and Down removes the column again.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddIsDeletedToContactPharmacies : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ContactPharmacies", "IsDeleted", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ContactPharmacies", "IsDeleted");
        }
    }
}
