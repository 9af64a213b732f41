namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _03062019_AddTableRestsShops2 : DbMigration
    {
        public override void Up()
        {
            // Company_Id is required, and its foreign key has no cascade delete, so a company that
            // still has rows here cannot be deleted. The index supports lookups by company.
            CreateTable(
                "dbo.RestsShops",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        UtmRestId = c.Int(),
                        ActName = c.String(maxLength: 4000),
                        ActDate = c.String(maxLength: 4000),
                        ProcessType = c.String(maxLength: 4000),
                        Capacity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Volume = c.String(maxLength: 4000),
                        AlcCode = c.String(maxLength: 4000),
                        Company_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id, cascadeDelete: false)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            // This undoes Up in reverse: the key and index go before the table.
            DropForeignKey("dbo.RestsShops", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.RestsShops", new[] { "Company_Id" });
            DropTable("dbo.RestsShops");
        }
    }
}
