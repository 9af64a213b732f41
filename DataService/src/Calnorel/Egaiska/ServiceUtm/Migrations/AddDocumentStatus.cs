using System;
using System.Data.Entity.Migrations;
 
namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public sealed partial class AddDocumentStatus : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Documents", "IsAccepted");
            AddColumn("dbo.Documents", "IsAccepted", c => c.Boolean());
            // This must run before IsAccepted1 is dropped, since the old IsAccepted values are
            // already gone.
            Sql("UPDATE Documents SET IsAccepted = IsAccepted1");
            DropColumn("dbo.Documents", "IsAccepted1");
            // Turn NULL statuses into 0 first, or making the column non-nullable fails on existing
            // rows.
            Sql("UPDATE Documents SET Status = 0 WHERE Status IS NULL");
            AlterColumn("dbo.Documents", "Status", c => c.Int(nullable: false));
            DropColumn("dbo.Documents", "IsNew");
            DropColumn("dbo.Documents", "Signature");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Documents", "Signature", c => c.String(maxLength: 4000));
            AddColumn("dbo.Documents", "IsNew", c => c.Boolean(nullable: false));
            AlterColumn("dbo.Documents", "Status", c => c.Int());
            AddColumn("dbo.Documents", "IsAccepted1", c => c.Boolean());
            // This keeps the values before IsAccepted is dropped, because the re-added column
            // comes back empty.
            Sql("UPDATE Documents SET IsAccepted1 = IsAccepted");
            DropColumn("dbo.Documents", "IsAccepted");
            AddColumn("dbo.Documents", "IsAccepted", c => c.Boolean());
        }
    }
}
