namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddCompanyToJournal : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing journal entries stay valid without a company.
            AddColumn("dbo.JournalEntries", "Company_Id", c => c.Int());
            CreateIndex("dbo.JournalEntries", "Company_Id");
            AddForeignKey("dbo.JournalEntries", "Company_Id", "dbo.CompanyInfoes", "Id");
        }
        
        public override void Down()
        {
            // The key and index must be dropped before the column they depend on.
            DropForeignKey("dbo.JournalEntries", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.JournalEntries", new[] { "Company_Id" });
            DropColumn("dbo.JournalEntries", "Company_Id");
        }
    }
}
