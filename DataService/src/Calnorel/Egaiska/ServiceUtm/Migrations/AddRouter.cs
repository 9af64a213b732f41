namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRouter : DbMigration
    {
        public override void Up()
        {
            // Id is an identity column, so the database assigns it on insert.
            CreateTable(
                "dbo.UtmEndpoints",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LocalIp = c.String(maxLength: 4000),
                        FsrarId = c.String(maxLength: 4000),
                        LocalPort = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table deletes every stored endpoint row.
            DropTable("dbo.UtmEndpoints");
        }
    }
}
