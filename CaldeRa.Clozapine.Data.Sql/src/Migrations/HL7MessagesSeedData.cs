/*
 * Changes no schema; applying it only records its Id in the migration history.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class HL7MessagesSeedData : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
