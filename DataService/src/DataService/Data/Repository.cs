/*
 * Entity Framework context holding every table the service stores. The static constructor runs
 * once, before the first use of the type. It registers the migration initializer, builds a
 * throwaway context, lets DatabaseCreator.CreateIfEmpty act on it, and then forces initialization
 * so migrations run at startup. Exceptions thrown during that setup are caught and not rethrown,
 * so type initialization still completes.
 */
using Calnorel.Egaiska.ServiceUtm.Migrations;
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using DataService.Model;

namespace DataService.Data
{
    public class Repository : DbContext
    {
        static Repository()
        {

                            // The initializer has to be registered before any context of this type
                            // initializes, or Initialize below would run the default initializer
                            // instead of migrations.
                            System.Data.Entity.Database.SetInitializer(new MigrateDatabaseToLatestVersion<Repository, Configuration>());

            // Creating an instance inside the static constructor works because the type's static
            // initialization is already in progress on this thread.
            using (Repository dbContext = new Repository())
            {
                try
                {
                    DatabaseCreator.CreateIfEmpty(dbContext);

                    // Passing false runs the initializer only if it has not already run for this
                    // context type in this AppDomain, so migrations apply once, after
                    // CreateIfEmpty.
                    dbContext.Database.Initialize(false);
                }
                catch (Exception e)
                {


                }
            }
        }

        /// <summary>
        /// EF finds each DbSet property by reflection and maps its entity type to a table in the
        /// model.
        /// </summary>
        public DbSet<Document> Documents { get; set; }
        public DbSet<Sequence> Sequences { get; set; }

        public DbSet<Product> Products { get; set; }
        public DbSet<JournalEntry> JournalEntries { get; set; }

        public DbSet<CompanyInfo> CompanyInfos { get; set; }
        public DbSet<Setting> Settings { get; set; }
        public DbSet<CashRegister> CashRegisters { get; set; }
        public DbSet<UtmEndpoint> Utms { get; set; }

        public DbSet<RemoteUtmEndpoint> RemoteUtms { get; set; }
        public DbSet<JournalEntryProductProd> JournalEntriesProductProd { get; set; }
        public DbSet<SalesReceipt> SalesReceipt { get; set; }
        public DbSet<SalesReceiptPositions> SalesReceiptPositions { get; set; }
        public DbSet<Producer> Producers { get; set; }
        public DbSet<Importer> Importers { get; set; }

        public DbSet<Log> Logs { get; set; }

        public DbSet<CodeWeightProduct> CodesWeightProducts { get; set; }
        public DbSet<BonusCard> BonusCards { get; set; }


        public DbSet<Department> Departments { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<Inventory> Inventories { get; set; }
        public DbSet<News> News { get; set; }
        public DbSet<InventoryStockItem> InventoryStockItems { get; set; }

        public DbSet<Contractor> Contractors { get; set; }
        public DbSet<CateringWriteOff> CateringWriteOffs { get; set; }

        public DbSet<RestsShop> RestsShops { get; set; }
        public DbSet<RestsStore> RestsStores { get; set; }

        public DbSet<RestDocsHeader> RestDocsHeaders { get; set; }
        public DbSet<RestDocsBody> RestDocsBodys { get; set; }

        public DbSet<RestsMarksList> RestsMarksLists { get; set; }
        public DbSet<MarkAlcoList> MarkAlcoList { get; set; }

        
        public DbSet<WebApiSendLog> WebApiSendLog { get; set; }
        /// <summary>
        /// EF calls this once per context type when it first builds the model, then caches the
        /// result.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Document bodies can be long XML payloads, so they are stored as an nvarchar without a
            // length limit.
            modelBuilder.Entity<Document>()
                .Property(p => p.Body)
                .HasColumnType("nvarchar");

            // Write-off items are kept as one serialized JSON string, hence the unbounded nvarchar
            // column.
            modelBuilder.Entity<CateringWriteOff>()
                .Property(p => p.WriteOffItemsJson)
                .HasColumnType("nvarchar");

            // Calling the base keeps EF's default conventions for everything not overridden above.
            base.OnModelCreating(modelBuilder);
        }



        /// <summary>
        /// Asks the server whether the database exists, which needs a working connection.
        /// </summary>
        public bool ExistDataBaseConnection()
        {
            return this.Database.Exists();
        }

        /// <summary>
        /// With no arguments, EF picks the connection by its convention based on this type's name.
        /// </summary>
        public Repository() : base()
        {

        }
    }
}
