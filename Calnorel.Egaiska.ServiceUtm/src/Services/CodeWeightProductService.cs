/*
 * Manages codes for weighed products, each row linking a Code to one Product. Every call opens its
 * own Repository. Writes go through the private Map, which points the row at its product by
 * attaching a stub Product marked Unchanged, so an existing product row is referenced rather than
 * inserted. Reads include Product, and the public Map turns a loaded row into a view model whose
 * product carries only Id and FullName.
 */
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public static class CodeWeightProductService
    {

        #region CRUD
        internal static CodeWeightProduct Create(CodeWeightProductVm codeWeightProductVm)
        {
            using (var repo = new Repository())
            {
                var codeWeightProduct = new CodeWeightProduct();
                // Stamps the caller's view model with the local time before mapping, so Map copies
                // it onto the new row and the caller's object also keeps that time.
                codeWeightProductVm.CreatedOnRecord = DateTime.Now;
                repo.CodesWeightProducts.Add(Map(codeWeightProductVm, codeWeightProduct, repo));
                repo.SaveChanges();
                return codeWeightProduct;
            }
        }

        internal static void Update(CodeWeightProductVm productVm)
        {
            using (var repo = new Repository())
            {
                // Mapping onto the tracked row makes SaveChanges write an update. If no row has
                // this Id, Map builds a fresh entity that is never added to the repository, and
                // nothing is saved for it.
                var destCodeWeightProductM = GetCodeWeightProductById(productVm.Id, repo);

                Map(productVm,destCodeWeightProductM, repo);

                repo.SaveChanges();
   
            }

        }

        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                // The row with this Id must exist; it is loaded into this repository so Remove
                // acts on the same context.
                var productCode = GetCodeWeightProductById(id, repo);
                repo.CodesWeightProducts.Remove(productCode);
                repo.SaveChanges();
            }

        }

        #endregion
        public static int GetCount()
        {
            using (var repo = new Repository())
            {
                return repo.CodesWeightProducts.Count();
            }
        }

        internal static ICollection<CodeWeightProduct> GetCodesWeightProducts()
        {
            using (var repo = new Repository())
            {
                return repo.CodesWeightProducts.Include("Product").ToList();
            }

        }

        internal static ICollection<CodeWeightProduct> GetCodesWeightProducts(int skip, int take)
        {
            using (var repo = new Repository())
            {
                // Ordering by Code gives the pages a fixed order, so consecutive calls neither
                // repeat nor skip rows; skip 20, take 10 returns the 21st to 30th codes by Code.
                return repo.CodesWeightProducts.Include("Product").OrderBy(x=>x.Code).Skip(skip).Take(take).ToList();
            }

        }

        internal static CodeWeightProduct GetCodesWeightProducts(ProductVm product)
        {
            using (var repo = new Repository())
            {
                // Finds the code for a product by its Id. Returns null when the product has none
                // and throws if it has more than one.
                return repo.CodesWeightProducts.Include("Product")
                    .SingleOrDefault(x => x.Product.Id == product.Id);

            }
        }

        private static CodeWeightProduct GetCodeWeightProductById(int id, Repository repo)
        {
            return repo.CodesWeightProducts.SingleOrDefault(x => x.Id ==id);
        }

        private static CodeWeightProduct Map(CodeWeightProductVm srcCodeWeightProductVm,
            CodeWeightProduct destCodeWeightProductM, Repository repo)
        {
            if (destCodeWeightProductM == null)
            {
                destCodeWeightProductM = new CodeWeightProduct();
            }

            // The view model's Product must not be null. The stub holds only Id and FullName;
            // marked Unchanged, it lets the row reference an existing product without the context
            // inserting or updating that product.
            var product = new Product()
            {
                Id = srcCodeWeightProductVm.Product.Id,
                FullName = srcCodeWeightProductVm.Product.FullName
            };
            repo.Products.Attach(product);
            repo.Entry(product).State = EntityState.Unchanged;

            destCodeWeightProductM.Id = srcCodeWeightProductVm.Id;
            destCodeWeightProductM.Product = product;
            destCodeWeightProductM.Code = srcCodeWeightProductVm.Code;
            // Only a set time overwrites the stored one, so an Update whose view model has no
            // CreatedOnRecord keeps the time recorded at creation.
            if (srcCodeWeightProductVm.CreatedOnRecord != null)
            {
                destCodeWeightProductM.CreatedOnRecord = srcCodeWeightProductVm.CreatedOnRecord;
            }        
            return destCodeWeightProductM;
        }

        public static CodeWeightProductVm Map(CodeWeightProduct srcCodeWeightProductVm,
            CodeWeightProductVm destCodeWeightProductM)
        {
            // A null source gives null. The source's Product must be loaded, as the Include
            // queries in this class do, because its Id and FullName are read without a null check.
            if (srcCodeWeightProductVm == null)
            {
                return null;
            }

            if (destCodeWeightProductM == null)
            {
                destCodeWeightProductM = new CodeWeightProductVm();
            }
          

          var product = new Product
          {
              Id = srcCodeWeightProductVm.Product.Id,
              FullName = srcCodeWeightProductVm.Product.FullName
          };
            using (var repo = new Repository())
            {
                repo.Products.Attach(product);
                repo.Entry(product).State = EntityState.Unchanged;
            }

            destCodeWeightProductM.Id = srcCodeWeightProductVm.Id;
            // The ProductVm is built from the two-field copy above, so it holds only the product's
            // Id and FullName.
            destCodeWeightProductM.Product= ProductService.Map(product, new ProductVm());
            destCodeWeightProductM.Code = srcCodeWeightProductVm.Code;
            return destCodeWeightProductM;
        }
    }
}
