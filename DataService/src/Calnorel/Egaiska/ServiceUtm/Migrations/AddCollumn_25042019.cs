namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddCollumn_25042019 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.Documents", "Comment", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Documents", "Comment");
        }

        string IMigrationMetadata.Id
        {
            get { return "201904250923379_AddCollumn_25042019"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddCollumn_25042019));
    }
}
