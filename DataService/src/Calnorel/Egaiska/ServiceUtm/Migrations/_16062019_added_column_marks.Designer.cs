using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _16062019_added_column_marks : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_16062019_added_column_marks));
        
        string IMigrationMetadata.Id
        {
            get { return "201906161034210_16062019_added_column_marks"; }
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
