namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _04062019_addedColluns : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_04062019_addedColluns));
        
        string IMigrationMetadata.Id
        {
            get { return "201906040944001_04062019_addedColluns"; }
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
