namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.Data.Entity.Migrations;
    using DataService.Data;
    
    internal sealed class Configuration : DbMigrationsConfiguration<DataService.Data.Repository>
    {
        public Configuration()
        {
            // Schema changes apply only through the explicit migration classes, never inferred
            // automatically.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(DataService.Data.Repository context)
        {
        }
    }
}
