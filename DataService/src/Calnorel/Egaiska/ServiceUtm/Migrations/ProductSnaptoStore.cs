namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ProductSnaptoStore : DbMigration
    {
        public override void Up()
        {
            // Both columns are nullable ints, so existing product rows stay valid with no company
            // set.
            AddColumn("dbo.ProductsProd", "Company", c => c.Int());
            AddColumn("dbo.Products", "Company", c => c.Int());
            CreateIndex("dbo.ProductsProd", "Company");
            CreateIndex("dbo.Products", "Company");
            AddForeignKey("dbo.ProductsProd", "Company", "dbo.CompanyInfoes", "Id");
            AddForeignKey("dbo.Products", "Company", "dbo.CompanyInfoes", "Id");
        }
        
        public override void Down()
        {
            // Down reverses Up. Each constraint and index is dropped before the column it covers.
            DropForeignKey("dbo.Products", "Company", "dbo.CompanyInfoes");
            DropForeignKey("dbo.ProductsProd", "Company", "dbo.CompanyInfoes");
            DropIndex("dbo.Products", new[] { "Company" });
            DropIndex("dbo.ProductsProd", new[] { "Company" });
            DropColumn("dbo.Products", "Company");
            DropColumn("dbo.ProductsProd", "Company");
        }
    }
}
