namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddContractor : DbMigration
    {
        public override void Up()
        {
            // CompanyId gets no foreign key or index, so the database does not check that it names
            // an existing company.
            CreateTable(
                "dbo.Contractors",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CompanyId = c.Int(nullable: false),
                        ShortName = c.String(maxLength: 4000),
                        INN = c.String(maxLength: 4000),
                        KPP = c.String(maxLength: 4000),
                        SubjectId = c.String(maxLength: 4000),
                        SubjectName = c.String(maxLength: 4000),
                        Address = c.String(maxLength: 4000),
                        Phone = c.String(maxLength: 4000),
                        FullName = c.String(maxLength: 4000),
                        IsSelf = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Rolling back deletes every stored contractor, and nothing is copied elsewhere first.
            DropTable("dbo.Contractors");
        }
    }
}
