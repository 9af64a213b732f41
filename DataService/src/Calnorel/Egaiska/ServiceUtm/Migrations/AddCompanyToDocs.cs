namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCompanyToDocs : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.CompanyInfoes", "FsrarId", c => c.String(maxLength: 4000));
            // Nullable, so existing document rows stay valid without a company when the column is
            // added.
            AddColumn("dbo.Documents", "Company_Id", c => c.Int());
            CreateIndex("dbo.Documents", "Company_Id");
            AddForeignKey("dbo.Documents", "Company_Id", "dbo.CompanyInfoes", "Id");
        }
        
        public override void Down()
        {
            // Reverse order of Up: the key and index must go before the column they cover can be
            // dropped.
            DropForeignKey("dbo.Documents", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.Documents", new[] { "Company_Id" });
            DropColumn("dbo.Documents", "Company_Id");
            DropColumn("dbo.CompanyInfoes", "FsrarId");
        }
    }
}
