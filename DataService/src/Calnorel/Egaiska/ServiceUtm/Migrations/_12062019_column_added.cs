namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _12062019_column_added : DbMigration
    {
        /// <summary>
        /// Added as text. A later migration turns it into a non-null DateTime.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.RestsMarksLists", "MarksRequestDate", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.RestsMarksLists", "MarksRequestDate");
        }
    }
}
