/*
 * Makes the ICN and DFN columns of Patients nullable, and makes them required again on rollback.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AllowNullForICNandDFN : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Patients", "ICN", c => c.Int());
            AlterColumn("dbo.Patients", "DFN", c => c.Int());
        }
        
        public override void Down()
        {
            // Down fails while any row holds null in either column, because no default is
            // supplied.
            AlterColumn("dbo.Patients", "DFN", c => c.Int(nullable: false));
            AlterColumn("dbo.Patients", "ICN", c => c.Int(nullable: false));
        }
    }
}
