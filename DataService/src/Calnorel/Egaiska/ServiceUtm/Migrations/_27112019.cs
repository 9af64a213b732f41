namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class _27112019 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_27112019));
        
        string IMigrationMetadata.Id
        {
            get { return "201911270700136_27112019"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.WebApiSendLogs", "ReferenceID", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.WebApiSendLogs", "ReferenceID");
        }
    }
}
