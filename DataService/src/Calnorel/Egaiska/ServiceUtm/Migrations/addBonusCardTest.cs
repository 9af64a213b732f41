namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addBonusCardTest : DbMigration
    {
        public override void Up()
        {
            // Company_Id is nullable, so a bonus card can exist without a company. The index
            // supports lookups through the foreign key. Cost and Price are stored with two decimal
            // places.
            CreateTable(
                "dbo.BonusCards",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        DiscountInt = c.String(maxLength: 4000),
                        CompanyName = c.String(maxLength: 4000),
                        UtmCode = c.String(maxLength: 4000),
                        Cost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CardCode = c.String(maxLength: 4000),
                        CreatedAt = c.DateTime(),
                        Company_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            // This removes what Up created, in reverse order: constraint, then index, then table.
            DropForeignKey("dbo.BonusCards", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.BonusCards", new[] { "Company_Id" });
            DropTable("dbo.BonusCards");
        }
    }
}
