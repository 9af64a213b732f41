namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCompanyInfo : DbMigration
    {
        /// <summary>
        /// Creates the company table that later migrations point to through Company_Id foreign
        /// keys, so it must be applied before them.
        /// </summary>
        public override void Up()
        {
            CreateTable(
                "dbo.CompanyInfoes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Inn = c.String(maxLength: 4000),
                        Kpp = c.String(maxLength: 4000),
                        OrgName = c.String(maxLength: 4000),
                        DirectorName = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Fails while Documents or JournalEntries still have keys referencing this table;
            // those migrations must be rolled back first.
            DropTable("dbo.CompanyInfoes");
        }
    }
}
