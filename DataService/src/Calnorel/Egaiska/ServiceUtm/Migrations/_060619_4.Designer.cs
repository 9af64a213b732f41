using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _060619_4 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_060619_4));
        
        string IMigrationMetadata.Id
        {
            get { return "201906061514068_060619_4"; }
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
