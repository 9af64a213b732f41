namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _110619_Create_RestsMarksList : DbMigration
    {
        /// <summary>
        /// Company_Id is nullable, so a list can exist without a company, while No and RestsStoreId
        /// are required.
        /// </summary>
        public override void Up()
        {
            CreateTable(
                "dbo.RestsMarksLists",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        No = c.Int(nullable: false),
                        RestsStoreId = c.Guid(nullable: false),
                        Marks = c.String(maxLength: 4000),
                        Company_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        public override void Down()
        {
            // Undoes Up in reverse order: the foreign key, then its index, then the table.
            DropForeignKey("dbo.RestsMarksLists", "Company_Id", "dbo.CompanyInfoes");
            DropIndex("dbo.RestsMarksLists", new[] { "Company_Id" });
            DropTable("dbo.RestsMarksLists");
        }
    }
}
