namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _04062019_addedColluns : DbMigration
    {
        public override void Up()
        {
            // AlcVolume and Price are not nullable, so rows already in the table must take a value
            // when these columns are added.
            AddColumn("dbo.RestsShops", "AlcVolume", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.RestsShops", "Barcode", c => c.String(maxLength: 4000));
            AddColumn("dbo.RestsShops", "Price", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.RestsShops", "Capacity", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            // Capacity returns to a string column.
            AlterColumn("dbo.RestsShops", "Capacity", c => c.String(maxLength: 4000));
            DropColumn("dbo.RestsShops", "Price");
            DropColumn("dbo.RestsShops", "Barcode");
            DropColumn("dbo.RestsShops", "AlcVolume");
        }
    }
}
