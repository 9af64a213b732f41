namespace Calnorel.Egaiska.ServiceUtm.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddInventory : DbMigration {
        public override void Up()
        {
            // Company_Id is required. All five document links point to dbo.Documents and are
            // optional, so an inventory may reference none of them.
            CreateTable(
                "dbo.Inventories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UtmInventoryId = c.Int(nullable: false),
                        IsArchived = c.Boolean(nullable: false),
                        IsSoftArchived = c.Boolean(nullable: false),
                        IsConfirmed = c.Boolean(nullable: false),
                        IsHold = c.Boolean(nullable: false),
                        IsPosted = c.Boolean(nullable: false),
                        IsPostSuccess = c.Boolean(nullable: false),
                        IsPostError = c.Boolean(nullable: false),
                        IsPostErrorAccess = c.Boolean(nullable: false),
                        LastModifyDate = c.DateTime(),
                        TrackNumber = c.String(maxLength: 4000),
                        TransferToShop_Id = c.Int(),
                        ChargeOnShop_Id = c.Int(),
                        WriteOffShop_Id = c.Int(),
                        StockRests_Id = c.Int(),
                        ShopRests_Id = c.Int(),
                        Company_Id = c.Int(nullable: false),
                        FSRAR_ID = c.String(maxLength: 4000),
                        SourceForRests = c.Int(nullable: false),
                        Comment = c.String(maxLength: 4000),
                        IsAutomatic = c.Boolean(nullable: false),
                        Version = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Documents", t => t.ChargeOnShop_Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .ForeignKey("dbo.Documents", t => t.ShopRests_Id)
                .ForeignKey("dbo.Documents", t => t.StockRests_Id)
                .ForeignKey("dbo.Documents", t => t.TransferToShop_Id)
                .ForeignKey("dbo.Documents", t => t.WriteOffShop_Id)
                .Index(t => t.TransferToShop_Id)
                .Index(t => t.ChargeOnShop_Id)
                .Index(t => t.WriteOffShop_Id)
                .Index(t => t.StockRests_Id)
                .Index(t => t.ShopRests_Id)
                .Index(t => t.Company_Id);
            
            // This table must be created after dbo.Inventories, because its foreign key points
            // there. Inventory_Id is nullable, so an item may exist without an inventory.
            CreateTable(
                "dbo.InventoryStockItems",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RU_Code = c.String(maxLength: 4000),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Inventory_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Inventories", t => t.Inventory_Id)
                .Index(t => t.Inventory_Id);
            
        }
        
        /// <summary>
        /// Undoes Up in reverse order: constraints first, then indexes, then child and parent
        /// tables. Any rows in both tables are lost.
        /// </summary>
        public override void Down()
        {
            // Every foreign key is removed before any index or table. An index that a constraint
            // still uses, or a table that is still referenced, cannot be dropped.
            DropForeignKey("dbo.InventoryStockItems", "Inventory_Id", "dbo.Inventories");
            DropForeignKey("dbo.Inventories", "WriteOffShop_Id", "dbo.Documents");
            DropForeignKey("dbo.Inventories", "TransferToShop_Id", "dbo.Documents");
            DropForeignKey("dbo.Inventories", "StockRests_Id", "dbo.Documents");
            DropForeignKey("dbo.Inventories", "ShopRests_Id", "dbo.Documents");
            DropForeignKey("dbo.Inventories", "Company_Id", "dbo.CompanyInfoes");
            DropForeignKey("dbo.Inventories", "ChargeOnShop_Id", "dbo.Documents");
            DropIndex("dbo.InventoryStockItems", new[] { "Inventory_Id" });
            DropIndex("dbo.Inventories", new[] { "Company_Id" });
            DropIndex("dbo.Inventories", new[] { "ShopRests_Id" });
            DropIndex("dbo.Inventories", new[] { "StockRests_Id" });
            DropIndex("dbo.Inventories", new[] { "WriteOffShop_Id" });
            DropIndex("dbo.Inventories", new[] { "ChargeOnShop_Id" });
            DropIndex("dbo.Inventories", new[] { "TransferToShop_Id" });
            // Items are dropped before inventories because each item row references
            // dbo.Inventories. Dropping the parent first would be refused while that constraint
            // exists.
            DropTable("dbo.InventoryStockItems");
            DropTable("dbo.Inventories");
        }
    }
}
