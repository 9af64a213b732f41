namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Linq;
    using System.Data.Entity;

    public partial class Up133 : DbMigration
    {
        /// <summary>
        /// The lookups run at once on the Repository connection against pre-migration data. The Sql
        /// and key operations are only queued and run after Up returns.
        /// </summary>
        public override void Up()
        {
            using (var dbContext = new DbContext("Repository")){
                                
                DropForeignKey("dbo.JournalEntries", "Product_Id", "dbo.Products");
                DropForeignKey("dbo.JournalEntryProductsProd", "ProductProd_Id", "dbo.ProductsProd");
                
                // Each journal product id maps to the CombinedProducts row with the same AlcCode.
                // ElementAt(0) throws when nothing matches and takes whichever row comes first
                // when several do.
                var ids = dbContext.Database.SqlQuery<int>($"select distinct Product_Id from JournalEntries").ToArray();

                var toWithProds = ids.ToDictionary(id => id, id => dbContext.Database
                    .SqlQuery<int>($@"Select Id
                               From CombinedProducts
                               Where AlcCode in 
                                    (Select AlcCode 
                                     From Products
                                     Where Id = {id})").ElementAt(0));

                if (toWithProds.Any())
                {
                    Sql(string.Format(@"Update JournalEntries
                           Set Product_Id = Case Product_Id {0} End
                           Where Product_Id in ({1})",
                        string.Join(" ", toWithProds.Select(pair => $"When {pair.Key} Then {pair.Value}")),
                        string.Join(",", toWithProds.Keys)));
                }

                // ProductId holds text such as '42_Alc' or '42_Prod'. The digits before the first
                // underscore are the source id, so '42_Alc' gives Products id 42.
                var strIds = dbContext.Database.SqlQuery<string>($"select distinct ProductId from SalesReceiptPositions").ToArray();
                // Values containing neither marker are not remapped.
                var valueAlcs = strIds.Where(x => x.Contains("Alc"));
                var valueProds = strIds.Where(x => x.Contains("Prod"));

                var alcIds = valueAlcs.Select(x => Convert.ToInt32(x.Substring(0, x.IndexOf('_')))).ToList();
                var prodIds = valueProds.Select(x => Convert.ToInt32(x.Substring(0, x.IndexOf('_')))).ToList();

                var toWithAlcs = alcIds.ToDictionary(id => id, id => dbContext.Database
                    .SqlQuery<int>($@"Select Id
                               From CombinedProducts
                               Where AlcCode in 
                                    (Select AlcCode 
                                     From Products
                                     Where Id = {id})").ElementAt(0));

                // Each column is matched separately against the ProductsProd row. A null in any of
                // them matches nothing, so ElementAt(0) throws.
                var toWithProdsSR = prodIds.ToDictionary(id => id, id => dbContext.Database
                    .SqlQuery<int>($@"Select Id
                                From CombinedProducts
                                Where FullName in 
                                     (Select FullName
                                      From ProductsProd
                                      Where Id = {id})
                                and
                                      VendorCodeProduct in 
                                     (Select VendorCodeProduct
                                      From ProductsProd
                                      Where Id = {id})
                                and 
                                      Barcode in 
                                     (Select Barcode
                                      From ProductsProd
                                      Where Id = {id})").ElementAt(0));

                foreach (var pair in toWithAlcs)
                {
                    // The new value is the bare CombinedProducts id, without a suffix.
                    Sql($@"Update SalesReceiptPositions
                           Set ProductId = {pair.Value}
                           Where ProductId = '{pair.Key}_Alc'");
                }

                foreach (var pair in toWithProdsSR)
                {
                    Sql($@"Update SalesReceiptPositions
                           Set ProductId = {pair.Value}
                           Where ProductId = '{pair.Key}_Prod'");
                }
            }

        }
        
        /// <summary>
        /// Only the keys are restored and the remapped ids stay as they are. The keys can only be
        /// added if those ids also exist in Products and ProductsProd.
        /// </summary>
        public override void Down()
        {
            AddForeignKey("dbo.JournalEntries", "Product_Id", "dbo.Products", "Id");
            AddForeignKey("dbo.JournalEntryProductsProd", "ProductProd_Id", "dbo.ProductsProd", "Id");
            
        }
    }

}
