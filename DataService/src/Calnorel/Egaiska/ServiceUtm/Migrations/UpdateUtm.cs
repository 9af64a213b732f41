using System;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    public partial class UpdateUtm : DbMigration
    {
        /// <summary>
        /// The column is non-null, so endpoints already stored start with IsSupportAllowed false.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.UtmEndpoints", "IsSupportAllowed", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.UtmEndpoints", "IsSupportAllowed");
        }
    }
}
