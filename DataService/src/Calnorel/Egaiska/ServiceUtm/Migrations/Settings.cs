namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Settings : DbMigration
    {
        public override void Up()
        {
            // Type and IsDefault are non-nullable, so every row must supply them; the string
            // columns may be null.
            CreateTable(
                "dbo.Settings",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Password = c.String(maxLength: 4000),
                        Principal = c.String(maxLength: 4000),
                        Type = c.Int(nullable: false),
                        IsDefault = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Rolling back deletes every stored settings row along with the table.
            DropTable("dbo.Settings");
        }
    }
}
