namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddRestsDate : DbMigration
    {
        public override void Up()
        {
            // Nullable, so documents existing before this update have no UpdatedOn value.
            AddColumn("dbo.Documents", "UpdatedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Documents", "UpdatedOn");
        }
    }
}
