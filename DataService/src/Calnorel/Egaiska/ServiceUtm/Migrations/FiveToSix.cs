/*
 * An Entity Framework 6 code-first migration that rebuilds part of the schema. Up drops a set of
 * audit, mark and flag columns and the News table, creates News again with an identity key, and
 * then adds every dropped column back with the same name and type, with BonusCard set to nullable
 * text of up to 4000 characters at both ends. Down runs the same steps in the same order. Values
 * held in the dropped columns and News rows are discarded, and the columns that are added back
 * start with no data.
 */
namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FiveToSix : DbMigration
    {
        /// <summary>
        /// Applies the rebuild. Every drop comes before the matching add, so a column never exists
        /// twice under one name.
        /// </summary>
        public override void Up()
        {
            // BonusCard is text already (EditSalesReceipt1) and stays text of up to 4000
            // characters, so card numbers, empty cards and leading zeros are kept.
            AlterColumn("dbo.SalesReceipts", "BonusCard", c => c.String(maxLength: 4000));
            // FsrarMark is dropped from two tables and CreatedOnRecord from six. Each is added
            // back below, so after Up the columns exist again but their previous values are lost.
            DropColumn("dbo.SalesReceiptPositions", "FsrarMark");
            DropColumn("dbo.Producers", "CreatedOnRecord");
            DropColumn("dbo.JournalEntries", "FsrarMark");
            DropColumn("dbo.Importers", "CreatedOnRecord");
            DropColumn("dbo.ProductGroups", "CreatedOnRecord");
            DropColumn("dbo.Departments", "CreatedOnRecord");
            DropColumn("dbo.CombinedProducts", "CreatedOnRecord");
            DropColumn("dbo.CombinedProducts", "IsGeneratedBarcode");
            DropColumn("dbo.CodesWeightProducts", "CreatedOnRecord");
            // The table must be dropped before CreateTable reuses the name "dbo.News". This
            // deletes all of its rows, and the identity sequence for Id starts over.
            DropTable("dbo.News");
            // Id and IsNewNews are the only required columns. Message is a nullable DateTime, and
            // Title is nullable text of up to 4000 characters.
            CreateTable(
                "dbo.News",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Title = c.String(maxLength: 4000),
                        Message = c.DateTime(),
                        CreatedOnHost = c.DateTime(),
                        IsNewNews = c.Boolean(nullable: false),
                        CreatedOnRecord = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.CodesWeightProducts", "CreatedOnRecord", c => c.DateTime());
            // Unlike the other added columns, IsGeneratedBarcode is a non-nullable Boolean, so
            // rows that already exist in CombinedProducts must be given a value for it.
            AddColumn("dbo.CombinedProducts", "IsGeneratedBarcode", c => c.Boolean(nullable: false));
            AddColumn("dbo.CombinedProducts", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Departments", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.ProductGroups", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Importers", "CreatedOnRecord", c => c.DateTime());
            // FsrarMark comes back as nullable text of up to 4000 characters, the same width used
            // for BonusCard and News.Title.
            AddColumn("dbo.JournalEntries", "FsrarMark", c => c.String(maxLength: 4000));
            AddColumn("dbo.Producers", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.SalesReceiptPositions", "FsrarMark", c => c.String(maxLength: 4000));
            // Sets BonusCard again to the same nullable 4000-character text definition it was
            // given at the start of Up.
            AlterColumn("dbo.SalesReceipts", "BonusCard", c => c.String(maxLength: 4000));
        }
        
        /// <summary>
        /// Runs the same drop, recreate and add sequence as Up, so the schema ends in the same
        /// shape and the same data is discarded.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.SalesReceipts", "BonusCard", c => c.String(maxLength: 4000));
            DropColumn("dbo.SalesReceiptPositions", "FsrarMark");
            DropColumn("dbo.Producers", "CreatedOnRecord");
            DropColumn("dbo.JournalEntries", "FsrarMark");
            DropColumn("dbo.Importers", "CreatedOnRecord");
            DropColumn("dbo.ProductGroups", "CreatedOnRecord");
            DropColumn("dbo.Departments", "CreatedOnRecord");
            DropColumn("dbo.CombinedProducts", "CreatedOnRecord");
            DropColumn("dbo.CombinedProducts", "IsGeneratedBarcode");
            DropColumn("dbo.CodesWeightProducts", "CreatedOnRecord");
            // News is dropped and created with the same definition as in Up, which clears its rows
            // here as well.
            DropTable("dbo.News");
            CreateTable(
                "dbo.News",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Title = c.String(maxLength: 4000),
                        Message = c.DateTime(),
                        CreatedOnHost = c.DateTime(),
                        IsNewNews = c.Boolean(nullable: false),
                        CreatedOnRecord = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.CodesWeightProducts", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.CombinedProducts", "IsGeneratedBarcode", c => c.Boolean(nullable: false));
            AddColumn("dbo.CombinedProducts", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Departments", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.ProductGroups", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.Importers", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.JournalEntries", "FsrarMark", c => c.String(maxLength: 4000));
            AddColumn("dbo.Producers", "CreatedOnRecord", c => c.DateTime());
            AddColumn("dbo.SalesReceiptPositions", "FsrarMark", c => c.String(maxLength: 4000));
            // BonusCard ends as nullable text of up to 4000 characters, the same as after Up.
            AlterColumn("dbo.SalesReceipts", "BonusCard", c => c.String(maxLength: 4000));
        }
    }
}
