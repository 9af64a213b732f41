namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class editBonusCardTest : DbMigration
    {
        /// <summary>
        /// This changes no tables. Applying or reverting it only records this migration's model
        /// snapshot.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
