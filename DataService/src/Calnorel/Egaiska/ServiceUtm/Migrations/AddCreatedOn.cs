namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddCreatedOn : DbMigration
    {
        /// <summary>
        /// These are nullable with no default, so rows that already exist keep a null
        /// CreatedOnRecord.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.CodesWeightProducts", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.CombinedProducts", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Departments", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.ProductGroups", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Importers", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Producers", "CreatedOnRecord", c => c.DateTime());
        }
        
        /// <summary>
        /// Dropping the columns discards every stored creation date, and running Up again restores
        /// them only as nulls.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Producers", "CreatedOnRecord");
            DropColumn("dbo.Importers", "CreatedOnRecord");
            DropColumn("dbo.ProductGroups", "CreatedOnRecord");
            DropColumn("dbo.Departments", "CreatedOnRecord");
            DropColumn("dbo.CombinedProducts", "CreatedOnRecord");
            DropColumn("dbo.CodesWeightProducts", "CreatedOnRecord");
        }
    }
}
