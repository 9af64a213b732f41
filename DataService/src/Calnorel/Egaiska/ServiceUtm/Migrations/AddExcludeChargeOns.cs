namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddExcludeChargeOns : DbMigration
    {
        public override void Up()
        {
            // Existing inventories get false; the non-nullable column needs this default to be
            // added.
            AddColumn("dbo.Inventories", "ExcludeChargeOns", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Inventories", "ExcludeChargeOns");
        }
    }
}
