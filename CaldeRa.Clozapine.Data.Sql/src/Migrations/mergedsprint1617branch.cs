/*
 * Adds required int columns ICN and DFN to dbo.Patients; Down drops them again, last added first.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class mergedsprint1617branch : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Patients", "ICN", c => c.Int(nullable: false));
            AddColumn("dbo.Patients", "DFN", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Neither column has an index or a key, so each can be dropped directly.
            DropColumn("dbo.Patients", "DFN");
            DropColumn("dbo.Patients", "ICN");
        }
    }
}
