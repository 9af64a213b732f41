namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class _25112019 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_25112019));
        
        string IMigrationMetadata.Id
        {
            get { return "201911250625078_25112019"; }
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
                "dbo.WebApiSendLogs",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        EcgaisMethodName = c.String(maxLength: 4000),
                        SendText = c.DateTime(nullable: false),
                        MethodName = c.String(maxLength: 4000),
                        RequestText = c.String(maxLength: 4000),
                        Status = c.Int(nullable: false),
                        ResponseText = c.String(maxLength: 4000),
                        Company_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.WebApiSendLogs", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.WebApiSendLogs", new[] { "Company_Id" });
            DropTable("dbo.WebApiSendLogs");
        }
    }
}
