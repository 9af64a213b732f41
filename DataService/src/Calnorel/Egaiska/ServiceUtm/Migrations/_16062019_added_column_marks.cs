namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _16062019_added_column_marks : DbMigration
    {
        public override void Up()
        {
            // No length is given, so unlike the 4000-character text columns here, this one has no
            // cap.
            AddColumn("dbo.RestDocsBodies", "Marks", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.RestDocsBodies", "Marks");
        }
    }
}
