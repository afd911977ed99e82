/*
 * Adds a nullable Facility_Id to dbo.PatientDiagnosis, with an index and a foreign key to
 * dbo.Facilities.Id; Down undoes these steps in reverse.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddFacilityToPatientDiagnosis : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.PatientDiagnosis", "Facility_Id", c => c.Int());
            CreateIndex("dbo.PatientDiagnosis", "Facility_Id");
            AddForeignKey("dbo.PatientDiagnosis", "Facility_Id", "dbo.Facilities", "Id");
        }
        
        public override void Down()
        {
            // The constraint goes first because the column it uses cannot be dropped while the
            // constraint stands.
            DropForeignKey("dbo.PatientDiagnosis", "Facility_Id", "dbo.Facilities");
            DropIndex("dbo.PatientDiagnosis", new[] { "Facility_Id" });
            DropColumn("dbo.PatientDiagnosis", "Facility_Id");
        }
    }
}
