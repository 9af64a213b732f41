namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EditCodesWeightProducts : DbMigration
    {
        /// <summary>
        /// Points Product_Id at CombinedProducts instead of ProductsProd. Every existing Product_Id
        /// must already be a CombinedProducts key, or adding the constraint fails.
        /// </summary>
        public override void Up()
        {
            DropForeignKey("dbo.CodesWeightProducts", "Product_Id", "dbo.ProductsProd");
            AddForeignKey("dbo.CodesWeightProducts", "Product_Id", "dbo.CombinedProducts");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CodesWeightProducts", "Product_Id", "dbo.CombinedProducts");
            AddForeignKey("dbo.CodesWeightProducts", "Product_Id", "dbo.ProductsProd");
        }
    }
}
