using System;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class EditSalesReceip : DbMigration
    {
        /// <summary>
        /// All three flags are non-null, so receipts already stored read as false until updated.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.SalesReceipts", "IsSendEgais", c => c.Boolean(nullable: false));
            AddColumn("dbo.SalesReceipts", "IsPrintedQrCode", c => c.Boolean(nullable: false));
            AddColumn("dbo.SalesReceipts", "IsBreachedOnKkm", c => c.Boolean(nullable: false));
        }
        
        /// <summary>
        /// Drops in reverse order of Up.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.SalesReceipts", "IsBreachedOnKkm");
            DropColumn("dbo.SalesReceipts", "IsPrintedQrCode");
            DropColumn("dbo.SalesReceipts", "IsSendEgais");
        }
    }
}
