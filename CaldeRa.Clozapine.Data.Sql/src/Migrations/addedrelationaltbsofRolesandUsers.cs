/*
 * Replaces the single FacilityRegistryUser_Id column on dbo.Roles with a FacilityRegistryUserRoles
 * join table, turning a one-user-per-role link into many-to-many. Up removes the old foreign key
 * and index before adding the table and dropping the column, and Down reverses it.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addedrelationaltbsofRolesandUsers : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index must go before the column can be dropped at the end.
            DropForeignKey("dbo.Roles", "FacilityRegistryUser_Id", "dbo.FacilityRegistryUsers");
            DropIndex("dbo.Roles", new[] { "FacilityRegistryUser_Id" });
            // The composite key stops duplicate user-role pairs, and cascade delete removes a pair
            // when either its user or its role is deleted.
            CreateTable(
                "dbo.FacilityRegistryUserRoles",
                c => new
                    {
                        FacilityRegistryUser_Id = c.Int(nullable: false),
                        Role_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.FacilityRegistryUser_Id, t.Role_Id })
                .ForeignKey("dbo.FacilityRegistryUsers", t => t.FacilityRegistryUser_Id, cascadeDelete: true)
                .ForeignKey("dbo.Roles", t => t.Role_Id, cascadeDelete: true)
                .Index(t => t.FacilityRegistryUser_Id)
                .Index(t => t.Role_Id);
            
            DropColumn("dbo.Roles", "FacilityRegistryUser_Id");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Roles", "FacilityRegistryUser_Id", c => c.Int());
            // Join-table keys and indexes are removed before the table itself is dropped.
            DropForeignKey("dbo.FacilityRegistryUserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.FacilityRegistryUserRoles", "FacilityRegistryUser_Id", "dbo.FacilityRegistryUsers");
            DropIndex("dbo.FacilityRegistryUserRoles", new[] { "Role_Id" });
            DropIndex("dbo.FacilityRegistryUserRoles", new[] { "FacilityRegistryUser_Id" });
            DropTable("dbo.FacilityRegistryUserRoles");
            CreateIndex("dbo.Roles", "FacilityRegistryUser_Id");
            AddForeignKey("dbo.Roles", "FacilityRegistryUser_Id", "dbo.FacilityRegistryUsers", "Id");
        }
    }
}
