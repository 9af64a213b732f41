using System;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class AddBytesToSettings : DbMigration
    {
        public override void Up()
        {
            // New columns are added first and the old ones dropped only after the copies, so
            // existing setting values carry over.
            AddColumn("dbo.Settings", "StrValue", c => c.String(maxLength: 4000));
            // Being non-nullable, this column needs a value on existing rows; the UPDATE below
            // then overwrites it with IValue.
            AddColumn("dbo.Settings", "IntValue", c => c.Int(nullable: false));
            AddColumn("dbo.Settings", "BoolValue", c => c.Boolean(nullable: false));
            // BytesValue has no older column to copy from, so it starts null on every row.
            AddColumn("dbo.Settings", "BytesValue", c => c.Binary(maxLength: 4000));
            Sql("UPDATE [Settings] SET [StrValue] = [SValue]");
            Sql("UPDATE [Settings] SET [IntValue] = [IValue]");
            Sql("UPDATE [Settings] SET [BoolValue] = [BValue]");
            DropColumn("dbo.Settings", "SValue");
            DropColumn("dbo.Settings", "IValue");
            DropColumn("dbo.Settings", "BValue");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Settings", "BValue", c => c.Boolean(nullable: false));
            AddColumn("dbo.Settings", "IValue", c => c.Int(nullable: false));
            AddColumn("dbo.Settings", "SValue", c => c.String(maxLength: 4000));
            Sql("UPDATE [Settings] SET [SValue] = [StrValue]");
            Sql("UPDATE [Settings] SET [IValue] = [IntValue]");
            Sql("UPDATE [Settings] SET [BValue] = [BoolValue]");
            // BytesValue has no older column to return to, so its contents are lost on downgrade.
            DropColumn("dbo.Settings", "BytesValue");
            DropColumn("dbo.Settings", "BoolValue");
            DropColumn("dbo.Settings", "IntValue");
            DropColumn("dbo.Settings", "StrValue");
        }
    }
}
