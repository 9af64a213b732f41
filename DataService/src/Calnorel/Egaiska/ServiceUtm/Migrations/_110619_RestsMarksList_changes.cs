namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _110619_RestsMarksList_changes : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.RestsMarksLists", "Inform2RegId", c => c.String(maxLength: 4000));
            DropColumn("dbo.RestsMarksLists", "RestsStoreId");
        }
        
        public override void Down()
        {
            // Re-adding RestsStoreId as non-null gives existing rows a default value, and the
            // dropped store ids are not restored.
            AddColumn("dbo.RestsMarksLists", "RestsStoreId", c => c.Guid(nullable: false));
            DropColumn("dbo.RestsMarksLists", "Inform2RegId");
        }
    }
}
