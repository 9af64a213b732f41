namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _03062019_AddTableRestsShops2 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_03062019_AddTableRestsShops2));
        
        string IMigrationMetadata.Id
        {
            get { return "201906031158287_03062019_AddTableRestsShops2"; }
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
