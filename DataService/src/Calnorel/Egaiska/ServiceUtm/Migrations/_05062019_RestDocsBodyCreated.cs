/*
 * Defines an Entity Framework code-first migration that adds the dbo.RestDocsBodies table and
 * removes it again on rollback. Up builds the table with a Guid key, a nullable link to
 * dbo.CompanyInfoes and an index on that link. Down drops those same objects in reverse order, so
 * applying Down after Up leaves the schema as it was before. Most of the columns are free-text
 * strings, including the date-like ones, and the quantities are fixed-scale decimals.
 */
namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _05062019_RestDocsBodyCreated : DbMigration
    {
        /// <summary>
        /// Applies the schema change when the migration runs forward; it only creates objects and
        /// does not touch existing tables other than referencing dbo.CompanyInfoes.
        /// </summary>
        public override void Up()
        {
            // Builds the table in one fluent chain of columns, primary key, foreign key and index.
            // The strings are nullable with a 4000-character limit. The decimal columns are
            // non-null with precision 18 and scale 2, so 0.7 is kept as 0.70, while 0.375 cannot
            // be kept exactly beyond two places. FsrarId and Type_Id are also non-null, so every
            // insert needs values for them, and Type_Id gets no foreign key here. Company_Id is
            // the only nullable numeric column, which lets a row exist without a company.
            CreateTable(
                "dbo.RestDocsBodies",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        FsrarId = c.Int(nullable: false),
                        UnitType = c.String(maxLength: 4000),
                        SenderFSRAR_ID = c.String(maxLength: 4000),
                        Number = c.String(maxLength: 4000),
                        InformBregID = c.String(maxLength: 4000),
                        FullName = c.String(maxLength: 4000),
                        ShortName = c.String(maxLength: 4000),
                        ActivityKindCode = c.String(maxLength: 4000),
                        OperationCode = c.String(maxLength: 4000),
                        OperationName = c.String(maxLength: 4000),
                        ProductType = c.String(maxLength: 4000),
                        EGAISStampBarcode = c.String(maxLength: 4000),
                        Capacity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AlcVolume = c.Decimal(nullable: false, precision: 18, scale: 2),
                        StampBarcode = c.String(maxLength: 4000),
                        ProductVCode = c.String(maxLength: 4000),
                        FullCapacity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        NewEGAISStampBarcode = c.String(maxLength: 4000),
                        CreationDate_ = c.String(maxLength: 4000),
                        UserContactEmail = c.String(maxLength: 4000),
                        DocDate = c.String(maxLength: 4000),
                        ReplyDocDate = c.String(maxLength: 4000),
                        WbRegID = c.String(maxLength: 4000),
                        ManufactureDate = c.String(maxLength: 4000),
                        ExpiryDate = c.String(maxLength: 4000),
                        FromFsrarId = c.String(maxLength: 4000),
                        AlcCode = c.String(maxLength: 4000),
                        UnitConversion = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ChangeCountryProduct = c.String(maxLength: 4000),
                        BoxCapacityFASAS = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Country = c.String(maxLength: 4000),
                        CapacityCountry = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AlcVolumeCountry = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ExportCountryCode = c.String(maxLength: 4000),
                        WarrantyInfoOperationCode = c.String(maxLength: 4000),
                        WarrantyInfoExecutionDate = c.String(maxLength: 4000),
                        Nomenclature = c.String(maxLength: 4000),
                        Player = c.String(maxLength: 4000),
                        Registator = c.String(maxLength: 4000),
                        RequiredCount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        UnpackedCount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Expense = c.Decimal(nullable: false, precision: 18, scale: 2),
                        InformCount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Diff = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Brand = c.String(maxLength: 4000),
                        Mark = c.String(maxLength: 4000),
                        CisCode = c.String(maxLength: 4000),
                        FromINN = c.String(maxLength: 4000),
                        ToINN = c.String(maxLength: 4000),
                        // Named apart from WbRegID above, which differs only by case and would
                        // be the same column under a case-insensitive collation.
                        WbRegId1 = c.String(maxLength: 4000),
                        CorrectMark = c.String(maxLength: 4000),
                        Type_Id = c.Int(nullable: false),
                        Company_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompanyInfoes", t => t.Company_Id)
                .Index(t => t.Company_Id);
            
        }
        
        /// <summary>
        /// Reverts Up. It assumes the foreign key, index and table that Up created are still
        /// present under the same names.
        /// </summary>
        public override void Down()
        {
            // Removes the link to dbo.CompanyInfoes first, the reverse of the order Up added it
            // in. The name is resolved from the table, column and referenced table, so all three
            // must match Up.
            DropForeignKey("dbo.RestDocsBodies", "Company_Id", "dbo.CompanyInfoes");
            // Drops the index that Up placed on Company_Id. The column list must match the indexed
            // columns for the index to be found.
            DropIndex("dbo.RestDocsBodies", new[] { "Company_Id" });
            // Drops the table last, after its constraint and index are gone. Any rows stored in it
            // are lost.
            DropTable("dbo.RestDocsBodies");
        }
    }
}
