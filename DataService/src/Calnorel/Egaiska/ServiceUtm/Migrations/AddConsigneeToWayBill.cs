namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddConsigneeToWayBill : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing documents get null consignee names.
            AddColumn("dbo.Documents", "ConsigneeName", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            // Stored names are lost.
            DropColumn("dbo.Documents", "ConsigneeName");
        }
    }
}
