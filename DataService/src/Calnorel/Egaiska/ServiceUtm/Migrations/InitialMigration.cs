namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Linq;
    using System.Resources;
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class InitialMigration : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "201601181300045_InitialMigration"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialMigration));
        
        public override void Up()
        {
            var tableNames = DataService.Data.MigrationHelper.FirstMigrationCheck();

            if (!tableNames["Documents"])
            {
                CreateTable(
                    "dbo.Documents",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Status = c.Int(nullable: false),
                        CreationDate = c.DateTime(),
                        ConfirmDate = c.DateTime(),
                        HeaderChoiseType = c.String(maxLength: 4000),
                        StatusChangeDate = c.DateTime(),
                        ConsignorType = c.Int(nullable: false),
                        Owner_RegID = c.Int(nullable: false),
                        Owner_INN = c.String(maxLength: 4000),
                        Owner_KPP = c.String(maxLength: 4000),
                        CarrierVisible = c.Boolean(nullable: false),
                        Carrier_INN = c.String(maxLength: 4000),
                        Carrier_KPP = c.String(),
                        Carrier_Name = c.String(maxLength: 4000),
                        ForCommission = c.Boolean(),
                        ConsigneeType = c.Int(),
                        ActDateDoc = c.DateTime(),
                        ActNumberDoc = c.String(maxLength: 4000),
                        ActNote = c.String(maxLength: 4000),
                        StatusNote = c.String(maxLength: 4000),
                        StampQuantity = c.Decimal(precision: 18, scale: 2),
                        Transport_TransportType = c.Int(),
                        TransportVisible = c.Boolean(),
                        Transport_Brand = c.String(maxLength: 4000),
                        Transport_Model = c.String(maxLength: 4000),
                        Transport_LicensePlate = c.String(maxLength: 4000),
                        Transport_Trailer = c.String(maxLength: 4000),
                        BoxVisible = c.Boolean(),
                        Box_FederalNumber = c.String(maxLength: 4000),
                        Box_FixNote = c.String(maxLength: 4000),
                        Box_RegionalNumber = c.String(maxLength: 4000),
                        SealNumber = c.String(maxLength: 4000),
                        TTNNumberDoc = c.String(nullable: false, maxLength: 128),
                        WayBill_Id = c.Int(),
                    })
                    .PrimaryKey(t => t.Id)
                    .ForeignKey("dbo.Documents", t => t.WayBill_Id)
                    .Index(t => t.WayBill_Id);
            }

            if (!tableNames["Sequences"])
            {
                CreateTable(
                    "dbo.Sequences",
                    c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        UseReserved = c.Boolean(nullable: false),
                    })
                    .PrimaryKey(t => t.Id);
            }
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Documents", "WayBill_Id", "dbo.Documents");
            DropIndex("dbo.Documents", new[] { "WayBill_Id" });
            DropTable("dbo.Sequences");
            DropTable("dbo.Documents");
        }
    }
}
