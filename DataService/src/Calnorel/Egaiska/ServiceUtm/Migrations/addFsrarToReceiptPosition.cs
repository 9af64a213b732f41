namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addFsrarToReceiptPosition : DbMigration
    {
        public override void Up()
        {
            // Both columns are nullable, so existing rows get null. maxLength 4000 gives
            // nvarchar(4000) rather than nvarchar(max).
            AddColumn("dbo.JournalEntries", "FsrarMark", c => c.String(maxLength: 4000));
            AddColumn("dbo.SalesReceiptPositions", "FsrarMark", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.SalesReceiptPositions", "FsrarMark");
            DropColumn("dbo.JournalEntries", "FsrarMark");
        }
    }
}
