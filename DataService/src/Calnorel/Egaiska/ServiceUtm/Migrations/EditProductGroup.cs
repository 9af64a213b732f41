namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EditProductGroup : DbMigration
    {
        public override void Up()
        {
            // Default 0 fills existing rows so the non-nullable column can be added.
            AddColumn("dbo.ProductGroups", "Tax", c => c.Int(nullable: false, defaultValue: 0));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProductGroups", "Tax");
        }
    }
}
