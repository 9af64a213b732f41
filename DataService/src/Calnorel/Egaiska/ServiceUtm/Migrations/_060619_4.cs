namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _060619_4 : DbMigration
    {
        /// <summary>
        /// Existing Status values must all convert to integers, or this alter fails.
        /// </summary>
        public override void Up()
        {
            AlterColumn("dbo.RestDocsHeaders", "Status", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.RestDocsHeaders", "Status", c => c.String(maxLength: 4000));
        }
    }
}
