/*
 * Reads a company's stock balances for shop sales and for operational accounting, either from the
 * local RestsShops and RestsStores tables or from the newest stored reply document of the matching
 * type. When a table has no rows for the company, the items are built from that document, handed
 * to an import routine, and the table is read again. Document items are enriched per product with
 * a barcode and price from the Products table, and stock items also with marks data keyed by the
 * F2 registration id. Each method opens and disposes its own Repository, so every result is
 * materialized before the context closes.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        #region Rests for sales
        /* Остатки в обычных магазинах */

        internal static IEnumerable<StockItemVm> GetShopRestsItems(int companyId)
		{
			// One context serves both the first read and the re-read, and ToList pulls the rows
			// before the using block disposes it.
			using (var context = new Repository())
			{
				var items = context.RestsShops
					.Where(x => x.Company.Id == companyId)
					.OrderBy(x => x.FullName)
					.Select(x => new StockItemVm
					{
						AlcCode = x.AlcCode,
						Capacity = x.Capacity,
						FullName = x.FullName,
						Quantity = x.Quantity,
						UnitOfMeasure = x.UnitOfMeasure,
						AlcVolume = x.AlcVolume,
                        Barcode = x.Barcode,
                        Price = x.Price,
                        ProductCode = x.ProductVCode
					})
					.ToList();
                // The table is filled from the document only when it has no rows for this company;
                // a non-empty table is returned unchanged even if a newer document exists.
                if (items.Count == 0)
                {
                    // May be null when the company has no shop rests document with a non-blank
                    // body.
                    var itemsFromDoc = GetShopRestsItemsFromDoc(companyId);
                    try
                    {
                        // Any exception from the import is swallowed, including one caused by a
                        // null item list, so the re-read below still runs and may return an empty
                        // list.
                        RestsShopImport(itemsFromDoc, companyId);
                    }
                    catch
                    {
                        // ignored
                    }
                    // Same projection as the first query, so callers get the same shape whether or
                    // not the fallback ran.
                    items = context.RestsShops
                                            .Where(x => x.Company.Id == companyId)
                                            .OrderBy(x => x.FullName)
                                            .Select(x => new StockItemVm
                                            {
                                                AlcCode = x.AlcCode,
                                                Capacity = x.Capacity,
                                                FullName = x.FullName,
                                                Quantity = x.Quantity,
                                                UnitOfMeasure = x.UnitOfMeasure,
                                                AlcVolume = x.AlcVolume,
                                                Barcode = x.Barcode,
                                                Price = x.Price,
                                                ProductCode = x.ProductVCode
                                            })
                                            .ToList();
                }
                return items;
			}
		}

        /// <summary>
        /// Builds items straight from the newest shop rests document without touching RestsShops;
        /// returns null when there is no usable document.
        /// </summary>
        internal static IEnumerable<StockItemVm> GetShopRestsItemsFromDoc(int companyId)
        {
            var doc = GetOriginalShopRestsFromDoc(companyId);
            if (doc == null)
                return null;
            // Unit comes from Capacity alone: a capacity of 0 gives "ДАЛ" and any other value,
            // e.g. 0.5, gives "ШТ". Barcode and price each run a separate database query per
            // product.
            var items = doc.Products
                                .OrderBy(x => x.Product.FullName)
                                .Select(x => new StockItemVm
                                {
                                    AlcCode = x.Product.AlcCode,
                                    Capacity = x.Product.Capacity,
                                    FullName = x.Product.FullName,
                                    Quantity = x.Quantity,
                                    UnitOfMeasure = x.Product.Capacity == 0m ? "ДАЛ" : "ШТ",
                                    AlcVolume = x.Product.AlcVolume,
                                    Barcode = GetBarcodeByProductDetails(x.Product),
                                    Price = GetPriceByProductDetails(x.Product),
                                    ProductCode = x.Product.ProductVCode
                                });
            // ToList forces the projection now, so all per-product lookups run inside this call.
            return items.ToList();
        }
        #endregion

        #region Rests for operations
        /* Остатки в оперативном учёте */

        internal static IEnumerable<StockItemVm> GetStockRestsItems(int companyId)
		{
			using (var context = new Repository())
			{
				// Unlike the shop query, this one also carries both registration ids, marks count,
				// product code and the last marks request date.
				var items = context.RestsStores
					.Where(x => x.Company.Id == companyId)
					.OrderBy(x => x.FullName)
					.Select(x => new StockItemVm
					{
						AlcCode = x.AlcCode,
						FullName = x.FullName,
						Capacity = x.Capacity,
						InformBRegId = x.InformBRegId,
						InformARegId = x.InformARegId,
						Quantity = x.Quantity,
						UnitOfMeasure = x.UnitOfMeasure,
						MarksCount = x.MarksCount,
						ProductCode = x.ProductCode,
						MarksRequestDate = x.MarksRequestDate,
                        AlcVolume = x.AlcVolume,
                        Barcode = x.Barcode,
                        Price = x.Price
                    })
					.ToList();
                // Same empty-table fallback as the shop path, using the stock rests document and
                // RestsStoreImport.
                if (items.Count == 0)
                {
                    var itemsFromDoc = GetStockRestsItemsFromDoc(companyId);
                    try
                    {
                        // Exceptions are swallowed here too, so a failed import simply leaves the
                        // re-read below empty.
                        RestsStoreImport(itemsFromDoc, companyId);
                    }
                    catch
                    {
                        // ignored
                    }
                    items = context.RestsStores
                                            .Where(x => x.Company.Id == companyId)
                                            .OrderBy(x => x.FullName)
                                            .Select(x => new StockItemVm
                                            {
                                                AlcCode = x.AlcCode,
                                                FullName = x.FullName,
                                                Capacity = x.Capacity,
                                                InformBRegId = x.InformBRegId,
                                                InformARegId = x.InformARegId,
                                                Quantity = x.Quantity,
                                                UnitOfMeasure = x.UnitOfMeasure,
                                                MarksCount = x.MarksCount,
                                                ProductCode = x.ProductCode,
                                                MarksRequestDate = x.MarksRequestDate,
                                                AlcVolume = x.AlcVolume,
                                                Barcode = x.Barcode,
                                                Price = x.Price
                                            })
                                            .ToList();
                }
                return items;
			}
		}

        /// <summary>
        /// Builds stock items from the newest stock rests document; returns null when there is
        /// none.
        /// </summary>
        internal static IEnumerable<StockItemVm> GetStockRestsItemsFromDoc(int companyId)
        {
            var doc = GetOriginalStockRests(companyId);
            if (doc == null) return null;
            // InformF2RegId maps to InformBRegId and InformF1RegId to InformARegId; marks count,
            // last request date, barcode and price each cost one lookup per product, so a document
            // with 50 products triggers 200 calls.
            var items = doc.Products
                .OrderBy(x => x.Product.FullName)
                .Select(x => new StockItemVm
                {
                    AlcCode = x.Product.AlcCode,
                    Capacity = x.Product.Capacity,
                    FullName = x.Product.FullName,
                    InformBRegId = x.InformF2RegId,
                    InformARegId = x.InformF1RegId,
                    Quantity = x.Quantity,
                    UnitOfMeasure = x.Product.Capacity == 0m ? "ДАЛ" : "ШТ",
                    MarksCount = GetMarksCountByInform2RegId(companyId, x.InformF2RegId),
                    ProductCode = x.Product.ProductVCode,
                    MarksRequestDate = GetMarksRequestLastDate(companyId, x.InformF2RegId),
                    AlcVolume = x.Product.AlcVolume,
                    Barcode = GetBarcodeByProductDetails(x.Product),
                    Price = GetPriceByProductDetails(x.Product)
                });
            return items.ToList();
        }

        /// <summary>
        /// Looks up a product row matching AlcCode, FullName and AlcVolume exactly.
        /// </summary>
        public static string GetBarcodeByProductDetails(ProductInfoReply_v2 product)
        {
            using (var context = new Repository())
            {
                // FirstOrDefault runs without ordering, so if several rows match, which barcode is
                // returned is left to the database.
                var barcode = context.Products
                    .Where(x => x.AlcCode == product.AlcCode
                        && x.FullName == product.FullName
                        && x.AlcVolume == product.AlcVolume)
                    .Select(x => x.Barcode)
                    .FirstOrDefault();
                // A missing row or a null or whitespace barcode both come back as an empty string,
                // never null.
                return string.IsNullOrWhiteSpace(barcode) ? "" : barcode;
            }
        }

        /// <summary>
        /// Uses the same three-field match as GetBarcodeByProductDetails.
        /// </summary>
        public static decimal GetPriceByProductDetails(ProductInfoReply_v2 product)
        {
            using (var context = new Repository())
            {
                var price = context.Products
                    .Where(x => x.AlcCode == product.AlcCode
                        && x.FullName == product.FullName
                        && x.AlcVolume == product.AlcVolume)
                    .Select(x => x.Price)
                    .FirstOrDefault();
                // With no matching row, FirstOrDefault yields the decimal default, so the price is
                // 0.
                return price;
            }
        }

        /// <summary>
        /// Reads the same stock rests document as GetStockRestsItemsFromDoc but does no per-item
        /// database lookups, so barcode, price, marks count and request date stay unset.
        /// </summary>
        internal static IEnumerable<StockItemVm> GetMarksRestsItems(int companyId)
		{
		    var doc = GetOriginalStockRests(companyId);
		    if (doc == null) return null;
		    var items = doc.Products
		        .OrderBy(x => x.Product.FullName)
		        .Select(x => new StockItemVm
		        {
		            AlcCode = x.Product.AlcCode,
		            Capacity = x.Product.Capacity,
		            FullName = "new metod",
		            InformBRegId = x.InformF2RegId,
		            InformARegId = x.InformF1RegId,
		            Quantity = x.Quantity,
		            UnitOfMeasure = x.Product.Capacity == 0m ? "ДАЛ" : "ШТ"
		        });
		    return items.ToList();
		}

		/// <summary>
		/// Lists the marks stored in RestsMarksLists for one company and F2 registration id,
		/// ordered by row Id; AlcCode and FullName are set to empty strings.
		/// </summary>
		internal static IEnumerable<MarksItemVm> GetMarksListByInform2RegId(int companyId, string Inform2RegId)
		{
		    var doc = GetReplyRestBCodeList(companyId, Inform2RegId);
            if (doc == null) return null;
            var items = doc
                .OrderBy(x => x.Id)
                .Select(x => new MarksItemVm
		            {
		                AlcCode = "",
		                FullName = "",
		                MarksCode = x.Mark
		            });
		    return items.ToList();
        }
        #endregion

		#region Common
        /* Методы для получения содержимого документов */

        public static ReplyRests_v2 GetOriginalStockRests(int companyId)
		{
		    // Returns null when no document exists or its body is blank; otherwise the body is
		    // deserialized into the reply model.
		    var doc = GetStockRests(companyId);
            if (!string.IsNullOrWhiteSpace(doc?.Body))
            {//3.1 NotifyReRests
                return DocumentService.FromBody<ReplyRests_v2>(doc.Body);
            }
		    return null;
		}

        public static ReplyRestsShop_v2 GetOriginalShopRests(int companyId)
        {
            // Same null and blank-body rules as GetOriginalStockRests, applied to the shop rests
            // document.
            var doc = GetShopRests(companyId);
            if (!string.IsNullOrWhiteSpace(doc?.Body))
            {//3.3 NotifyReRestsShop
                return DocumentService.FromBody<ReplyRestsShop_v2>(doc.Body);
            }
            return null;
        }

        /// <summary>
        /// Same steps as GetOriginalShopRests; this is the one the shop fallback path calls.
        /// </summary>
        public static ReplyRestsShop_v2 GetOriginalShopRestsFromDoc(int companyId)
        {
            var doc = GetShopRests(companyId);
            if (!string.IsNullOrWhiteSpace(doc?.Body))
            {//3.3 NotifyReRestsShop
                return DocumentService.FromBody<ReplyRestsShop_v2>(doc.Body);
            }
            return null;
        }

        public static ReplyRestsV2 GetStockRests(int companyId)
		{
			using (var context = new Repository())
			{
				// Picks the single newest document by UpdatedOn among those with a non-null body;
				// returns null when there are none. A body that is empty or whitespace can still
				// be picked, which is why callers test it with IsNullOrWhiteSpace.
				return context.Documents
                    .OfType<ReplyRestsV2>()
					.Where(x => x.Company.Id == companyId)
					.Where(x => x.Body != null)
					.OrderByDescending(x => x.UpdatedOn)
					.Take(1)
					.FirstOrDefault();
			}
		}

        public static ReplyRestsShopV2 GetShopRests(int companyId)
        {
            using (var context = new Repository())
            {
                // Same selection rule as GetStockRests, for shop rests documents.
                return context.Documents
                    .OfType<ReplyRestsShopV2>()
                    .Where(x => x.Company.Id == companyId)
                    .Where(x => x.Body != null)
                    .OrderByDescending(x => x.UpdatedOn)
                    .Take(1)
                    .FirstOrDefault();
            }
        }

		/// <summary>
		/// Returns the newest marks reply for one F2 registration id, or null when none matches or
		/// its body is blank.
		/// </summary>
		public static ReplyRestBCode GetReplyRestBCodeLastDoc(int companyId, string Inform2RegId)
		{
			using (var context = new Repository())
			{
				// Type, company and document type are filtered in the database, but ToList then
				// loads all those documents, because the registration id sits inside the
				// serialized body and each body must be deserialized to compare it; the winner is
				// ordered by ReceivedOn and deserialized once more for the result.
				var doc = context.Documents
					.OfType<ReplyRestBCodeV1>()
					.Where(x => x.Company.Id == companyId
					        && x.DocumentType == GeneratedDocumentType._44_NotifyReRestBCode)
					.OrderByDescending(x => x.UpdatedOn)
					.ToList()
					.Where(x => DocumentService.FromBody<ReplyRestBCode>(x.Body).Inform2RegId == Inform2RegId)
					.OrderByDescending(x => x.ReceivedOn)
					.Take(1)
					.FirstOrDefault();
                return string.IsNullOrWhiteSpace(doc?.Body) 
                    ? null 
                    : DocumentService.FromBody<ReplyRestBCode>(doc.Body);
			}
		}

		public static IEnumerable<RestsMarksList> GetReplyRestBCodeListByCompany(int companyId)
		{
			using (var context = new Repository())
			{
				// Returns every marks row for the company as a materialized list, empty when there
				// are none.
				return context.RestsMarksLists
					.Where(x => x.Company.Id == companyId)
					.ToList();
			}
		}
        public static IEnumerable<RestsMarksList> GetReplyRestBCodeList(int companyId, string Inform2RegId)
        {
            using (var context = new Repository())
            {
                // Matches Inform2RegId exactly; the result is always a list, possibly empty.
                return context.RestsMarksLists
                    .Where(x => x.Company.Id == companyId 
                        && x.Inform2RegId == Inform2RegId)
                    .ToList();
            }
        }
        #endregion
	}
}
