namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class HL7Messages : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(HL7Messages));
        
        string IMigrationMetadata.Id
        {
            get { return "201902152059416_HL7Messages"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
