using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class DeleteSnaptoStore : DbMigration
    {
        /// <summary>
        /// Each foreign key, then its index, must go before Company_Id can be dropped; the stored
        /// company links are lost.
        /// </summary>
        public override void Up()
        {
            DropForeignKey("dbo.ProductsProd", "Company_Id", "dbo.CompanyInfoes");
            DropForeignKey("dbo.Products", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.ProductsProd", new[] { "Company_Id" });
            DropIndex("dbo.Products", new[] { "Company_Id" });
            DropColumn("dbo.ProductsProd", "Company_Id");
            DropColumn("dbo.Products", "Company_Id");
        }
        
        public override void Down()
        {
            // The columns return nullable, so products already stored come back with no company;
            // index and key need the column first.
            AddColumn("dbo.Products", "Company_Id", c => c.Int());
            AddColumn("dbo.ProductsProd", "Company_Id", c => c.Int());
            CreateIndex("dbo.Products", "Company_Id");
            CreateIndex("dbo.ProductsProd", "Company_Id");
            AddForeignKey("dbo.Products", "Company_Id", "dbo.CompanyInfoes", "Id");
            AddForeignKey("dbo.ProductsProd", "Company_Id", "dbo.CompanyInfoes", "Id");
        }
    }
}
