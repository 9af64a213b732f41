namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class _21092019_add_MarkAlcoList : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_21092019_add_MarkAlcoList));
        
        string IMigrationMetadata.Id
        {
            get { return "201909211103290_21092019_add_MarkAlcoList"; }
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
            CreateTable(
                "dbo.MarkAlcoLists",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Type = c.Int(nullable: false),
                        ExciseStampCode = c.String(maxLength: 4000),
                        ExciseStampCodeText = c.String(maxLength: 4000),
                        DateAdd = c.DateTime(nullable: false),
                        Company_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.MarkAlcoLists", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.MarkAlcoLists", new[] { "Company_Id" });
            DropTable("dbo.MarkAlcoLists");
        }
    }
}
