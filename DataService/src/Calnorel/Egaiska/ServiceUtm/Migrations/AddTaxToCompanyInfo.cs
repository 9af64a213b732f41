namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddTaxToCompanyInfo : DbMigration
    {
        public override void Up()
        {
            // Default 0 lets the non-nullable column be added while company rows already exist.
            AddColumn("dbo.CompanyInfoes", "Tax", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CompanyInfoes", "Tax");
        }
    }
}
