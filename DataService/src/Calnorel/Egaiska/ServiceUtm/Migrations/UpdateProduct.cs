namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class UpdateProduct : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateProduct));
        
        string IMigrationMetadata.Id
        {
            get { return "201705121411411_UpdateProduct"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.CombinedProducts", "UnitType", c => c.Int(nullable: false));
            AddColumn("dbo.CombinedProducts", "ProducerType", c => c.Int(nullable: false));
            AddColumn("dbo.CombinedProducts", "ProducerShortName", c => c.String(maxLength: 4000));
            AddColumn("dbo.CombinedProducts", "ProducerClientRegId", c => c.String(maxLength: 4000));
            AddColumn("dbo.CombinedProducts", "ProducerTsNum", c => c.String(maxLength: 4000));
            AddColumn("dbo.CombinedProducts", "ProducerCountry", c => c.String(maxLength: 4000));
            AddColumn("dbo.CombinedProducts", "ProducerRegionCode", c => c.String(maxLength: 4000));
            AddColumn("dbo.CombinedProducts", "ProducerAddrDescription", c => c.String(maxLength: 4000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CombinedProducts", "ProducerAddrDescription");
            DropColumn("dbo.CombinedProducts", "ProducerRegionCode");
            DropColumn("dbo.CombinedProducts", "ProducerCountry");
            DropColumn("dbo.CombinedProducts", "ProducerTsNum");
            DropColumn("dbo.CombinedProducts", "ProducerClientRegId");
            DropColumn("dbo.CombinedProducts", "ProducerShortName");
            DropColumn("dbo.CombinedProducts", "ProducerType");
            DropColumn("dbo.CombinedProducts", "UnitType");
        }
    }
}
