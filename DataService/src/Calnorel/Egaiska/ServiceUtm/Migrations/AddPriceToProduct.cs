using System;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class AddPriceToProduct : DbMigration
    {
        public override void Up()
        {
            // Existing rows get the type default for these non-nullable columns, so shifts read as
            // closed and prices as zero.
            AddColumn("dbo.CashRegisters", "IsShiftOpen", c => c.Boolean(nullable: false));
            // Scale 2 keeps two decimals, e.g. 40 stored as 40.00.
            AddColumn("dbo.Products", "AlcVolume", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Products", "Price", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Products", "Price");
            DropColumn("dbo.Products", "AlcVolume");
            DropColumn("dbo.CashRegisters", "IsShiftOpen");
        }
    }
}
