namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddImporterProducer : DbMigration
    {
        public override void Up()
        {
            // Nullable strings, so existing product rows simply get null and no default value is
            // needed.
            AddColumn("dbo.Products", "ProducerName", c => c.String(maxLength: 4000));
            AddColumn("dbo.Products", "ImporterName", c => c.String(maxLength: 4000));
            AddColumn("dbo.Products", "InnImporter", c => c.String(maxLength: 4000));
            AddColumn("dbo.Products", "KppImporter", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            // Reverses Up; any values stored in these columns are lost.
            DropColumn("dbo.Products", "KppImporter");
            DropColumn("dbo.Products", "InnImporter");
            DropColumn("dbo.Products", "ImporterName");
            DropColumn("dbo.Products", "ProducerName");
        }
    }
}
