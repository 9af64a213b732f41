using System;
using System.Data.Entity.Migrations;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class AddCashRegister : DbMigration
    {
        public override void Up()
        {
            // Company_Id is nullable, so a register may exist without a company.
            CreateTable(
                "dbo.CashRegisters",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        name = c.String(maxLength: 4000),
                        isactive = c.Int(nullable: false),
                        status = c.Int(nullable: false),
                        Company_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
        }
        
        public override void Down()
        {
            // Undoes Up in reverse order: the constraint and index go before the table itself.
            DropForeignKey("dbo.CashRegisters", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.CashRegisters", new[] { "Company_Id" });
            DropTable("dbo.CashRegisters");
        }
    }
}
