namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class AddCateringWriteOff : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.CateringWriteOffs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DocNumber = c.Int(nullable: false),
                        Company_Id = c.Int(),
                        Snt = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        Status = c.Int(nullable: false),
                        Guid = c.String(maxLength: 4000),
                        MessageUrl = c.String(),
                        IsChecked = c.Boolean(nullable: false),
                        IsAccepted = c.Boolean(nullable: false),
                        IsRejected = c.Boolean(nullable: false),
                        IsPosted = c.Boolean(nullable: false),
                        StatusInfo = c.String(maxLength: 4000),
                        IsArchived = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id, clustered: true)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CateringWriteOffs", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.CateringWriteOffs", new[] { "Company_Id" });
            DropTable("dbo.CateringWriteOffs");
        }

        string IMigrationMetadata.Id
        {
            get { return "201712121138403_AddCateringWriteOff"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(AddCateringWriteOff));
    }
}
