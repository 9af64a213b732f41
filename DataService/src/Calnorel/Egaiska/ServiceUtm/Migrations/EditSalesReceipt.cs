namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EditSalesReceipt : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing receipts get a null Type. Down discards stored
            // values.
            AddColumn("dbo.SalesReceipts", "Type", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.SalesReceipts", "Type");
        }
    }
}
