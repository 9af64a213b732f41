namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _12062019_column_added2 : DbMigration
    {
        public override void Up()
        {
            // Existing values must all be non-null and convert to dates, or this alter fails.
            AlterColumn("dbo.RestsMarksLists", "MarksRequestDate", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.RestsMarksLists", "MarksRequestDate", c => c.String(maxLength: 4000));
        }
    }
}
