namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddUtmDocVersion : DbMigration
    {
        public override void Up()
        {
            // Non-nullable, so existing company rows get the type default, 0.
            AddColumn("dbo.CompanyInfoes", "UtmDocVersion", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Reverting loses every stored version value.
            DropColumn("dbo.CompanyInfoes", "UtmDocVersion");
        }
    }
}
