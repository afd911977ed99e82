/*
 * Up and Down are both empty, so applying or reverting this migration changes no database schema.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class mergingwithaj : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
