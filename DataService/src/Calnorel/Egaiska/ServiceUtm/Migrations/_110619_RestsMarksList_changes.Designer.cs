using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _110619_RestsMarksList_changes : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_110619_RestsMarksList_changes));
        
        string IMigrationMetadata.Id
        {
            get { return "201906111151459_110619_RestsMarksList_changes"; }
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
