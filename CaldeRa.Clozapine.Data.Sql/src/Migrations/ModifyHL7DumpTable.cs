/*
 * Removes the MessageType_Id link from Hl7MessageDump to HL7MessageType.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ModifyHL7DumpTable : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index depend on the column, so they are dropped before it.
            DropForeignKey("dbo.Hl7MessageDump", "MessageType_Id", "dbo.HL7MessageType");
            DropIndex("dbo.Hl7MessageDump", new[] { "MessageType_Id" });
            DropColumn("dbo.Hl7MessageDump", "MessageType_Id");
        }
        
        public override void Down()
        {
            // Down rebuilds in reverse order: the column first, then its index and key.
            AddColumn("dbo.Hl7MessageDump", "MessageType_Id", c => c.Int(nullable: false));
            CreateIndex("dbo.Hl7MessageDump", "MessageType_Id");
            AddForeignKey("dbo.Hl7MessageDump", "MessageType_Id", "dbo.HL7MessageType", "Id");
        }
    }
}
