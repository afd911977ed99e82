/*
 * Entity Framework 6 migration that adds four tables for HL7 messages: a raw message dump, a
 * message-type lookup, a parsed-message table and a message-status lookup. Up creates each table
 * with an identity primary key, then adds foreign keys and one index per foreign key column. Down
 * undoes this in reverse dependency order: constraints first, then indexes, then tables. The
 * parsed table points at Facilities, Patients and Prescribers, which this migration does not
 * create, so those tables must already exist.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class HL7Messages : DbMigration
    {
        /// <summary>
        /// Every key column is generated by the database, and every foreign key column also gets
        /// its own index.
        /// </summary>
        public override void Up()
        {
            // MessageRaw is the only nullable column in this migration and has no length limit.
            // Both dates are required and stored with precision 7, so a row cannot be inserted
            // without a CloseDate.
            CreateTable(
                "dbo.Hl7MessageDump",
                c => new
                    {
                        HL7MessageId = c.Int(nullable: false, identity: true),
                        MessageType_Id = c.Int(nullable: false),
                        MessageRaw = c.String(),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        CloseDate = c.DateTime(nullable: false, precision: 7),
                        EntityState = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HL7MessageId)
                .ForeignKey("dbo.HL7MessageType", t => t.MessageType_Id)
                .Index(t => t.MessageType_Id);
            
            // Shared lookup used by both the dump table and the parsed table. Both text columns
            // are required.
            CreateTable(
                "dbo.HL7MessageType",
                c => new
                    {
                        MessageType_Id = c.Int(nullable: false, identity: true),
                        MessageType = c.String(nullable: false),
                        MessageDescription = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.MessageType_Id);
            
            // HL7MessageId here is its own identity column and has no foreign key to the dump
            // table, so ids in the two tables need not match. All five reference columns are
            // non-nullable, so a row cannot be saved until its facility, status, type, patient and
            // prescriber are all known.
            CreateTable(
                "dbo.HL7MessageParsed",
                c => new
                    {
                        HL7MessageId = c.Int(nullable: false, identity: true),
                        CreatedDate = c.DateTime(nullable: false, precision: 7),
                        CloseDate = c.DateTime(nullable: false, precision: 7),
                        Facility_Id = c.Int(nullable: false),
                        HL7MessageStatus_Id = c.Int(nullable: false),
                        MessageType_Id = c.Int(nullable: false),
                        Patient_Id = c.Int(nullable: false),
                        Prescriber_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.HL7MessageId)
                .ForeignKey("dbo.Facilities", t => t.Facility_Id)
                .ForeignKey("dbo.HL7MessageStatus", t => t.HL7MessageStatus_Id)
                .ForeignKey("dbo.HL7MessageType", t => t.MessageType_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .ForeignKey("dbo.Prescribers", t => t.Prescriber_Id)
                .Index(t => t.Facility_Id)
                .Index(t => t.HL7MessageStatus_Id)
                .Index(t => t.MessageType_Id)
                .Index(t => t.Patient_Id)
                .Index(t => t.Prescriber_Id);
            
            // Status lookup for parsed messages. Both text columns are required.
            CreateTable(
                "dbo.HL7MessageStatus",
                c => new
                    {
                        HL7MessageStatus_Id = c.Int(nullable: false, identity: true),
                        MessageStatus = c.String(nullable: false),
                        MessageStatusDescription = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.HL7MessageStatus_Id);
            
        }
        
        /// <summary>
        /// Foreign keys are dropped first so that no constraint blocks the table drops. Facilities,
        /// Patients and Prescribers are left in place.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.HL7MessageParsed", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.HL7MessageParsed", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.HL7MessageParsed", "MessageType_Id", "dbo.HL7MessageType");
            DropForeignKey("dbo.HL7MessageParsed", "HL7MessageStatus_Id", "dbo.HL7MessageStatus");
            DropForeignKey("dbo.HL7MessageParsed", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Hl7MessageDump", "MessageType_Id", "dbo.HL7MessageType");
            DropIndex("dbo.HL7MessageParsed", new[] { "Prescriber_Id" });
            DropIndex("dbo.HL7MessageParsed", new[] { "Patient_Id" });
            DropIndex("dbo.HL7MessageParsed", new[] { "MessageType_Id" });
            DropIndex("dbo.HL7MessageParsed", new[] { "HL7MessageStatus_Id" });
            DropIndex("dbo.HL7MessageParsed", new[] { "Facility_Id" });
            DropIndex("dbo.Hl7MessageDump", new[] { "MessageType_Id" });
            // Because every foreign key is already gone, the order of these drops no longer
            // matters.
            DropTable("dbo.HL7MessageStatus");
            DropTable("dbo.HL7MessageParsed");
            DropTable("dbo.HL7MessageType");
            DropTable("dbo.Hl7MessageDump");
        }
    }
}
