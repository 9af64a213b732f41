namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _060619_3 : DbMigration
    {
        /// <summary>
        /// Existing DocType values must all convert to integers, or this alter fails.
        /// </summary>
        public override void Up()
        {
            AlterColumn("dbo.RestDocsHeaders", "DocType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.RestDocsHeaders", "DocType", c => c.String(maxLength: 4000));
        }
    }
}
