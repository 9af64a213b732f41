namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class _06062019Changes : DbMigration
    {
        /// <summary>
        /// Adds required integer links, item to header and header to document; no foreign keys are
        /// declared.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.RestDocsBodies", "RestDocsHeaderId", c => c.Int(nullable: false));
            AddColumn("dbo.RestDocsHeaders", "DocId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.RestDocsHeaders", "DocId");
            DropColumn("dbo.RestDocsBodies", "RestDocsHeaderId");
        }
    }
}
