namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DropDepartmens : DbMigration
    {
        public override void Up()
        {            
            // The key and index depend on Company_Id, so they go first. SQL Server refuses to drop
            // a column that is still referenced.
            DropForeignKey("dbo.Departments", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.Departments", new[] { "Company_Id" });
            // Old company links are discarded, and every department starts with a null CompanyId.
            Sql("ALTER TABLE Departments DROP COLUMN Company_Id");
            AddColumn("dbo.Departments", "CompanyId", c => c.Int(nullable: true));
            CreateIndex("dbo.Departments", "CompanyId");
            AddForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes", "Id");            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Departments", "CompanyId", "dbo.CompanyInfoes");
            DropIndex("dbo.Departments", new[] { "CompanyId" });
            AlterColumn("dbo.Departments", "CompanyId", c => c.Int());            
            RenameColumn("dbo.Departments", "CompanyId", "Company_Id");
            CreateIndex("dbo.Departments", "Company_Id");
            AddForeignKey("dbo.Departments", "Company_Id", "dbo.CompanyInfoes", "Id");            
        }
    }

}
