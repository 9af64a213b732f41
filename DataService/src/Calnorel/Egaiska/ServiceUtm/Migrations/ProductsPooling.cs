namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class ProductsPooling : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ProductsPooling));
        
        string IMigrationMetadata.Id
        {
            get { return "201703101042390_ProductsPooling"; }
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
            CreateTable(
                "dbo.CombinedProducts",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FullName = c.String(maxLength: 4000),
                        ShortName = c.String(maxLength: 4000),
                        AlcCode = c.String(maxLength: 4000),
                        Capacity = c.String(maxLength: 4000),
                        ProductVCode = c.String(maxLength: 4000),
                        AlcVolume = c.Decimal(precision: 18, scale: 2),
                        DetailProduct = c.String(maxLength: 4000),
                        VendorCodeProduct = c.String(maxLength: 4000),
                        UnitOfMeasure = c.String(maxLength: 4000),
                        CodeUnits = c.String(maxLength: 4000),
                        Barcode = c.String(maxLength: 4000),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ProducerName = c.String(maxLength: 4000),
                        Kpp = c.String(maxLength: 4000),
                        Inn = c.String(maxLength: 4000),
                        ImporterName = c.String(maxLength: 4000),
                        InnImporter = c.String(maxLength: 4000),
                        KppImporter = c.String(maxLength: 4000),
                        DepartmentId = c.Int(),
                        ProductGroupId = c.Int(),
                        IsAlcohol = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Departments", t => t.DepartmentId)
                .ForeignKey("dbo.ProductGroups", t => t.ProductGroupId)
                .Index(t => t.DepartmentId)
                .Index(t => t.ProductGroupId);
            
            Sql(@"Insert into CombinedProducts (FullName, ShortName, AlcCode,
                                Capacity, ProductVCode, Barcode, Inn, Kpp, AlcVolume, Price,
                                ProducerName, ImporterName, InnImporter, KppImporter, IsAlcohol)
                  Select FullName, ShortName, AlcCode,
                            Capacity, ProductVCode, Barcode, Inn, Kpp, AlcVolume, Price,
                            ProducerName, ImporterName, InnImporter, KppImporter, 'true'
                  from Products");
            Sql(@"Insert into CombinedProducts (FullName, ShortName, DetailProduct, VendorCodeProduct,
		                        UnitOfMeasure, CodeUnits, Price, Barcode,
		                        ProducerName, Kpp, Inn, ImporterName, InnImporter, KppImporter, IsAlcohol)
                  Select FullName, ShortName, DetailProduct, VendorCodeProduct,
		                    UnitOfMeasure, CodeUnits, Price, Barcode,
		                    ProducerName, Kpp, Inn, ImporterName, InnImporter, KppImporter, 'false'
                  from ProductsProd");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.CombinedProducts", "ProductGroupId", "dbo.ProductGroups");
            DropForeignKey("dbo.CombinedProducts", "DepartmentId", "dbo.Departments");
            DropIndex("dbo.CombinedProducts", new[] { "ProductGroupId" });
            DropIndex("dbo.CombinedProducts", new[] { "DepartmentId" });
            DropTable("dbo.CombinedProducts");
        }
    }
}
