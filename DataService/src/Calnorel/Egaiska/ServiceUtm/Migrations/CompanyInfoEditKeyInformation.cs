namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class CompanyInfoEditKeyInformation : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.CompanyInfoes", "Surname", c => c.String(maxLength: 4000));
            AddColumn("dbo.CompanyInfoes", "GivenName", c => c.String(maxLength: 4000));
            AddColumn("dbo.CompanyInfoes", "Position", c => c.String(maxLength: 4000));
            AddColumn("dbo.CompanyInfoes", "GostValidTo", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CompanyInfoes", "GostValidTo");
            DropColumn("dbo.CompanyInfoes", "Position");
            DropColumn("dbo.CompanyInfoes", "GivenName");
            DropColumn("dbo.CompanyInfoes", "Surname");
        }

        string IMigrationMetadata.Id
        {
            get { return "201710171128333_CompanyInfoEditKeyInformation"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(CompanyInfoEditKeyInformation));
    }
}
