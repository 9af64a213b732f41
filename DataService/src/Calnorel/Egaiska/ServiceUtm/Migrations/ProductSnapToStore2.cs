namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductSnapToStore2 : DbMigration
    {
        public override void Up()
        {
            // The Company column is replaced by dropping it and adding Company_Id. Stored company
            // links are not copied, so every product starts with a null company.
            DropForeignKey("dbo.Products", "Company", "dbo.CompanyInfoes");
            DropForeignKey("dbo.ProductsProd", "Company", "dbo.CompanyInfoes");
            DropIndex("dbo.Products", new[] { "Company" });
            DropIndex("dbo.ProductsProd", new[] { "Company" });
            DropColumn("dbo.Products", "Company");
            DropColumn("dbo.ProductsProd", "Company");
            // This is added only after Company and its constraints are gone on both tables.
            AddColumn("dbo.ProductsProd", "Company_Id", c => c.Int());
            AddColumn("dbo.Products", "Company_Id", c => c.Int());
            CreateIndex("dbo.ProductsProd", "Company_Id");
            CreateIndex("dbo.Products", "Company_Id");
            AddForeignKey("dbo.ProductsProd", "Company_Id", "dbo.CompanyInfoes", "Id");
            AddForeignKey("dbo.Products", "Company_Id", "dbo.CompanyInfoes", "Id");
        }
        
        public override void Down()
        {
            // This drops Company_Id under the same order: constraint, then index, then column.
            DropForeignKey("dbo.Products", "Company_Id", "dbo.CompanyInfoes");
            DropForeignKey("dbo.ProductsProd", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.Products", new[] { "Company_Id" });
            DropIndex("dbo.ProductsProd", new[] { "Company_Id" });
            DropColumn("dbo.Products", "Company_Id");
            DropColumn("dbo.ProductsProd", "Company_Id");
            AddColumn("dbo.ProductsProd", "Company", c => c.Int());
            AddColumn("dbo.Products", "Company", c => c.Int());
            CreateIndex("dbo.ProductsProd", "Company");
            CreateIndex("dbo.Products", "Company");
            AddForeignKey("dbo.ProductsProd", "Company", "dbo.CompanyInfoes", "Id");
            AddForeignKey("dbo.Products", "Company", "dbo.CompanyInfoes", "Id");
        }
    }
}
