namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddTaxToProduct : DbMigration
    {
        public override void Up()
        {
            // Existing products get 0; without a default the non-nullable column could not be
            // added.
            AddColumn("dbo.CombinedProducts", "Tax", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CombinedProducts", "Tax");
        }
    }
}
