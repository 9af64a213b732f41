namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRemoteUtms : DbMigration
    {
        public override void Up()
        {
            // UniqueId has no identity setting, so each inserted row must carry its own distinct
            // Guid.
            CreateTable(
                "dbo.RemoteUtmEndpoints",
                c => new
                    {
                        UniqueId = c.Guid(nullable: false),
                        FsrarId = c.String(maxLength: 4000),
                        UtmPort = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.UniqueId);
            
        }
        
        public override void Down()
        {
            // Deletes every stored remote endpoint.
            DropTable("dbo.RemoteUtmEndpoints");
        }
    }
}
