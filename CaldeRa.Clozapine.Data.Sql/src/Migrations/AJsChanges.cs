/*
 * Moves the database schema forward and back between two model states: Up renames the
 * facility-user table, replaces the FacilityUserRoles join table with a nullable
 * FacilityRegistryUser_Id link column on Roles, links RegistryUsers to RegistryUserStatus, and
 * strips RegistryUserStatus down to its key plus one required text column. Down undoes every step
 * in roughly reverse order. Both methods follow the same ordering rule: foreign keys go before the
 * indexes and columns they use, and a table is created or renamed before any key that points at
 * it.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AJsChanges : DbMigration
    {
        /// <summary>
        /// Runs when the migration is applied. The order matters because SQL Server refuses to drop
        /// a column or table that is still referenced by a foreign key or index.
        /// </summary>
        public override void Up()
        {
            // The rename comes first so that the foreign key added for Roles further down can
            // target the new name FacilityRegistryUsers.
            RenameTable("dbo.FacilityUsers", "FacilityRegistryUsers");
            // Each foreign key on FacilityUserRoles and RegistryUserStatus is removed before its
            // index and column, and before the whole table is dropped.
            DropForeignKey("dbo.FacilityUserRoles", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUserRoles", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityUserRoles", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityUserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.RegistryUserStatus", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RegistryUserStatus", "LastModifiedBy_Id", "dbo.RegistryUsers");
            // This index is dropped only so that CreatedBy_Id can be altered below, and it is
            // recreated right after. SQL Server does not allow ALTER COLUMN on an indexed column.
            DropIndex("dbo.PhoneNumbers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityUserRoles", new[] { "Role_Id" });
            DropIndex("dbo.RegistryUserStatus", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RegistryUserStatus", new[] { "LastModifiedBy_Id" });
            AddColumn("dbo.RegistryUsers", "RegistryUserStatus_Id", c => c.Int());
            AddColumn("dbo.Roles", "FacilityRegistryUser_Id", c => c.Int());
            AddColumn("dbo.RegistryUserStatus", "RegistryUserStatus", c => c.String(nullable: false));
            AlterColumn("dbo.RegistryUsers", "CreatedBy", c => c.String());
            // Makes PhoneNumbers.CreatedBy_Id nullable. Down sets it back to NOT NULL.
            AlterColumn("dbo.PhoneNumbers", "CreatedBy_Id", c => c.Int());
            CreateIndex("dbo.RegistryUsers", "RegistryUserStatus_Id");
            CreateIndex("dbo.PhoneNumbers", "CreatedBy_Id");
            CreateIndex("dbo.Roles", "FacilityRegistryUser_Id");
            // The keys are added only once their indexes exist, and after the target table has
            // been renamed.
            AddForeignKey("dbo.RegistryUsers", "RegistryUserStatus_Id", "dbo.RegistryUserStatus", "Id");
            AddForeignKey("dbo.Roles", "FacilityRegistryUser_Id", "dbo.FacilityRegistryUsers", "Id");
            // These columns are dropped without copying any data into the new RegistryUserStatus
            // column. Down re-adds the columns, but it does not restore their values.
            DropColumn("dbo.RegistryUserStatus", "Name");
            DropColumn("dbo.RegistryUserStatus", "Created");
            DropColumn("dbo.RegistryUserStatus", "LastModified");
            DropColumn("dbo.RegistryUserStatus", "CreatedBy_Id");
            DropColumn("dbo.RegistryUserStatus", "LastModifiedBy_Id");
            // The table is dropped last, once nothing depends on it.
            DropTable("dbo.FacilityUserRoles");
        }
        
        /// <summary>
        /// Reverts Up by recreating the dropped table and columns first, then removing the new
        /// keys, indexes and columns, and finally restoring the old keys and the table name.
        /// </summary>
        public override void Down()
        {
            // Only the table and its primary key are created here. Its indexes and foreign keys
            // are added near the end, after the columns they depend on exist again.
            CreateTable(
                "dbo.FacilityUserRoles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Created = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        LastModified = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreatedBy_Id = c.Int(nullable: false),
                        LastModifiedBy_Id = c.Int(nullable: false),
                        Facility_Id = c.Int(),
                        Role_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.RegistryUserStatus", "LastModifiedBy_Id", c => c.Int());
            AddColumn("dbo.RegistryUserStatus", "CreatedBy_Id", c => c.Int(nullable: false));
            AddColumn("dbo.RegistryUserStatus", "LastModified", c => c.DateTime(nullable: false, precision: 7, storeType: "datetime2"));
            AddColumn("dbo.RegistryUserStatus", "Created", c => c.DateTime(nullable: false, precision: 7, storeType: "datetime2"));
            AddColumn("dbo.RegistryUserStatus", "Name", c => c.String(nullable: false));
            // These keys must go before their indexes and columns are dropped, and before
            // FacilityRegistryUsers is renamed back.
            DropForeignKey("dbo.Roles", "FacilityRegistryUser_Id", "dbo.FacilityRegistryUsers");
            DropForeignKey("dbo.RegistryUsers", "RegistryUserStatus_Id", "dbo.RegistryUserStatus");
            DropIndex("dbo.Roles", new[] { "FacilityRegistryUser_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RegistryUsers", new[] { "RegistryUserStatus_Id" });
            AlterColumn("dbo.PhoneNumbers", "CreatedBy_Id", c => c.Int(nullable: false));
            AlterColumn("dbo.RegistryUsers", "CreatedBy", c => c.String(nullable: false));
            DropColumn("dbo.RegistryUserStatus", "RegistryUserStatus");
            DropColumn("dbo.Roles", "FacilityRegistryUser_Id");
            DropColumn("dbo.RegistryUsers", "RegistryUserStatus_Id");
            // The indexes are rebuilt before the foreign keys below that use the same columns.
            CreateIndex("dbo.RegistryUserStatus", "LastModifiedBy_Id");
            CreateIndex("dbo.RegistryUserStatus", "CreatedBy_Id");
            CreateIndex("dbo.FacilityUserRoles", "Role_Id");
            CreateIndex("dbo.FacilityUserRoles", "LastModifiedBy_Id");
            CreateIndex("dbo.FacilityUserRoles", "Facility_Id");
            CreateIndex("dbo.FacilityUserRoles", "CreatedBy_Id");
            CreateIndex("dbo.PhoneNumbers", "CreatedBy_Id");
            AddForeignKey("dbo.RegistryUserStatus", "LastModifiedBy_Id", "dbo.RegistryUsers", "Id");
            AddForeignKey("dbo.RegistryUserStatus", "CreatedBy_Id", "dbo.RegistryUsers", "Id");
            AddForeignKey("dbo.FacilityUserRoles", "Role_Id", "dbo.Roles", "Id");
            AddForeignKey("dbo.FacilityUserRoles", "LastModifiedBy_Id", "dbo.RegistryUsers", "Id");
            AddForeignKey("dbo.FacilityUserRoles", "Facility_Id", "dbo.Facilities", "Id");
            AddForeignKey("dbo.FacilityUserRoles", "CreatedBy_Id", "dbo.RegistryUsers", "Id");
            // Renaming comes last because the Roles key that targeted this table was already
            // dropped above.
            RenameTable("dbo.FacilityRegistryUsers", "FacilityUsers");
        }
    }
}
