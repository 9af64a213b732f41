using System;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class UpdateCashRegister : DbMigration
    {
        /// <summary>
        /// Registers already stored get 0 or false in each new non-null column, so port, speed and
        /// both passwords read as 0 until set.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.CashRegisters", "Name", c => c.String(maxLength: 4000));
            AddColumn("dbo.CashRegisters", "Type", c => c.String(maxLength: 4000));
            AddColumn("dbo.CashRegisters", "COMPort", c => c.Int(nullable: false));
            AddColumn("dbo.CashRegisters", "COMPortSpeed", c => c.Int(nullable: false));
            AddColumn("dbo.CashRegisters", "Active54", c => c.Boolean(nullable: false));
            AddColumn("dbo.CashRegisters", "AdminPassword", c => c.Int(nullable: false));
            AddColumn("dbo.CashRegisters", "KashierPassword", c => c.Int(nullable: false));
            // Values in IsShiftOpen are lost; Down brings the column back as false for every row.
            DropColumn("dbo.CashRegisters", "IsShiftOpen");
        }
        
        public override void Down()
        {
            AddColumn("dbo.CashRegisters", "IsShiftOpen", c => c.Boolean(nullable: false));
            DropColumn("dbo.CashRegisters", "KashierPassword");
            DropColumn("dbo.CashRegisters", "AdminPassword");
            DropColumn("dbo.CashRegisters", "Active54");
            DropColumn("dbo.CashRegisters", "COMPortSpeed");
            DropColumn("dbo.CashRegisters", "COMPort");
            DropColumn("dbo.CashRegisters", "Type");
            DropColumn("dbo.CashRegisters", "Name");
        }
    }
}
