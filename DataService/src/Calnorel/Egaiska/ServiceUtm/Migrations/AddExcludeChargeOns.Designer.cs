namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddExcludeChargeOns : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddExcludeChargeOns));
        
        string IMigrationMetadata.Id
        {
            get { return "201708251144232_AddExcludeChargeOns"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
