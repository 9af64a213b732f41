namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class test : DbMigration
    {
        public override void Up()
        {
            // The index and key are removed around the column change because SQL Server cannot
            // alter a column they depend on.
            DropForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes");
            DropIndex("dbo.Departments", new[] { "CompanyId" });
            AlterColumn("dbo.Departments", "CompanyId", c => c.Int());
            CreateIndex("dbo.Departments", "CompanyId");
            AddForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes");
            DropIndex("dbo.Departments", new[] { "CompanyId" });
            // Fails if any department still has a null CompanyId.
            AlterColumn("dbo.Departments", "CompanyId", c => c.Int(nullable: false));
            CreateIndex("dbo.Departments", "CompanyId");
            AddForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes", "Id", cascadeDelete: true);
        }
    }
}
