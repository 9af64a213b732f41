namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class _03062019_AddTableRestsShops : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201906031150531_03062019_AddTableRestsShops"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(_03062019_AddTableRestsShops));
    }
}
