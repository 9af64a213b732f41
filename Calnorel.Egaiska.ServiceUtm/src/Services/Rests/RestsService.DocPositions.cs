/*
 * Builds stock-position lists (StockItemVm) for rests documents in two ways: from body rows
 * already saved under a header id, or by parsing a Document's body. GetRestsDocFromDoc loads the
 * Document and passes it to GetRestsDocPositions, which picks a builder by the document's runtime
 * type. Each builder deserializes the body with DocumentService.FromBody and pairs its rows with
 * product data, either from the repository by alcohol code or through MatchProducts. It then maps
 * each pair to a StockItemVm whose unit comes from capacity and whose price is per unit. Lists are
 * materialized with ToList while the caller's Repository is still open.
 */
using Calnorel.Egaiska.Dto.Fsrar;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        /// <summary>
        /// Returns the write-off type from the body of any of the three write-off act kinds as
        /// text, and an empty string for any other document type.
        /// </summary>
        private static string GetWriteOffReason(Document doc)
        {
            if (doc is ActWriteOffShopV2)
            {                
                string reason = "";
                // Only the shop act swallows a body that fails to parse or lacks a header,
                // returning an empty string; for the other two kinds such exceptions reach the
                // caller.
                try
                {
                    var body = DocumentService.FromBody<ActWriteOffShopType_v2>(doc.Body);
                    var reasonv2 = body.Header.TypeWriteOff;
                    reason = reasonv2.ToString();
                    return reason;
                }
                catch { }
                return reason;
            }
            if (doc is ActWriteOffV2)
            {
                var reasonv2 = DocumentService.FromBody<ActWriteOffType_v2>(doc.Body);

                var reason = reasonv2.Header.TypeWriteOff;
                return reason.ToString();
            }
            if (doc is ActWriteOffV3)
            {
                var reasonv3 = DocumentService.FromBody<ActWriteOffType_v3>(doc.Body);

                var reason = reasonv3.Header.TypeWriteOff;
                return reason.ToString();
            }

            return "";
        }

        internal static RestsDocVm GetRestsDoc(int docId)
        {
            using (var repo = new Repository())
            {
                // Rows are ordered by FullName, so both the item list and the Error picked below
                // follow that order.
                var body = repo.RestDocsBodys.Where(x => x.RestDocsHeaderId == docId).OrderBy(x=>x.FullName);

                // Materialized with ToList before the using block disposes the repository. Marks
                // are kept as a JSON array string and turned back into a sequence here; a null
                // column stays null.
                var items = body.AsEnumerable()
                    .Select(x => new StockItemVm
                    {
                        AlcCode = x.AlcCode,
                        FullName = x.FullName,
                        Capacity = x.Capacity,
                        Quantity = x.Quantity,
                        InformBRegId = x.InformBRegId,
                        InformARegId = x.InformARegId,
                        UnitOfMeasure = x.UnitOfMeasure,
                        MarksCount = x.MarksCount,
                        Marks = x.Marks != null ? JsonConvert.DeserializeObject<IEnumerable<string>>(x.Marks) : null,
                        ProductCode = x.ProductCode,
                        MarksRequestDate = x.MarksRequestDate,
                        AlcVolume = x.AlcVolume,
                        Barcode = x.Barcode,
                        Price = x.Price
                    }).ToList();

                if (items == null)
                {
                    return null;
                }

                var vm = new RestsDocVm();

                // Runs the query again and takes the Error of the first row in name order; with no
                // rows this is null.
                vm.Error = body.Select(x => x.Error).FirstOrDefault();
                vm.Items = items;

                return vm;
            }
        }

        internal static RestsDocVm GetRestsDocFromDoc(int docId)
        {
            using (var repo = new Repository())
            {
                // Returns null when no document has this id, so callers must handle a missing
                // document separately from an empty item list.
                var doc = repo.Documents.FirstOrDefault(x => x.Id == docId);

                if (doc == null)
                {
                    return null;
                }

                var vm = new RestsDocVm
                {
                    Error = doc.Error,
                    Items = GetRestsDocPositions(doc, repo)
                };

                return vm;
            }
        }

        /// <summary>
        /// Возвращает список позиций документов с остатками
        /// 
        /// </summary>
        /// <param name="doc">Исходный документ обработки</param>
        /// <param name="repo">Подготовленный репозиторий</param>
        /// <returns>Список позиций для создания остатков</returns>
        private static IEnumerable<StockItemVm> GetRestsDocPositions(Document doc, Repository repo)
        {
            // Pattern matching on the runtime type picks the builder; any other document type
            // throws with the document id in the message.
            switch (doc)
            {
                case TransferToShop tts:
                    return TransferToShopPositions(tts, repo);
                case TransferFromShop tfs:
                    return TransferFromShopPositions(tfs, repo);
                case ActWriteOffShopV2 actShop:
                    return ActWriteOffShopV2Positions(actShop, repo);
                case ActWriteOffV2 actv2:
                    return ActWriteOffV2Positions(actv2, repo);
                case ActWriteOffV3 actv3:
                    return ActWriteOffV3Positions(actv3, repo);
                default:
                    throw new Exception($"Недопустимый тип документа с идентификатором {doc.Id}");
            }
        }

        /// <summary>
        /// Возвращает список позиций акта списания
        /// </summary>
        /// <param name="doc">Документ списания</param>
        /// <param name="repo">Репозиторий с данными</param>
        /// <returns>Список позиций</returns>
        private static IEnumerable<StockItemVm> ActWriteOffV2Positions(ActWriteOffV2 doc, Repository repo)
        {
            // Positions for a v2 write-off act are paired with products through MatchProducts, and
            // no repository lookup happens here.
            var act = DocumentService.FromBody<ActWriteOffType_v2>(doc.Body);

            // One FsrarMark instance is reused for every row: the key selector sets its source to
            // the row's first mark code, or null if there is none, and reads AlcCode at once,
            // before the next row overwrites it.
            var mark = new FsrarMark();
            var items = act.Content.MatchProducts((p, i) => {
                return new { Product = p, Item = i };
            }, i => {
                mark.MarkSource = i.MarkCodeInfo?.FirstOrDefault();
                return mark.AlcCode;
            })
              .Select(prod => new StockItemVm
              {
                  AlcCode = prod.Product.AlcCode,
                  Quantity = prod.Item.Quantity,
                  FullName = prod.Product.FullName,
                  Capacity = decimal.Parse(prod.Product.Capacity, CultureInfo.InvariantCulture),
                  InformBRegId = prod.Item.InformF1F2.FormF2Reg,
                  UnitOfMeasure = decimal.Parse(prod.Product.Capacity, CultureInfo.InvariantCulture) == 0 ? "ДАЛ" : "ШТ",
                  Price = 0m,
                  ProductCode = prod.Product.ProductVCode
              });

            return items.ToList();
        }

        private static IEnumerable<StockItemVm> ActWriteOffV3Positions(ActWriteOffV3 doc, Repository repo)
        {
            var act = DocumentService.FromBody<ActWriteOffType_v3>(doc.Body);
            // The branch depends on whether any row carries mark codes. If so, products are
            // matched through the marks; if not, they are looked up in the repository by the rows'
            // alcohol codes.
            if (act.Content.Any(x => x.MarkCodeInfo.Count > 0))
            {
                var mark = new FsrarMark();
                // The shared FsrarMark works here as in the v2 builder: each row's first mark sets
                // its source, and its AlcCode is read back at once as the match key.
                var items = act.Content.MatchProducts((p, i) => {
                    return new { Product = p, Item = i };
                }, i => {
                    mark.MarkSource = i.MarkCodeInfo?.FirstOrDefault();
                    return mark.AlcCode;
                })
                  .Select(prod => new StockItemVm
                  {
                      AlcCode = prod.Product.AlcCode,
                      Quantity = prod.Item.Quantity,
                      FullName = prod.Product.FullName,
                      Capacity = decimal.Parse(prod.Product.Capacity, CultureInfo.InvariantCulture),
                      InformBRegId = ((InformF2TypeItem)prod.Item.InformF1F2.Item).F2RegId,
                      UnitOfMeasure = decimal.Parse(prod.Product.Capacity, CultureInfo.InvariantCulture) == 0 ? "ДАЛ" : "ШТ",
                      Price = prod.Item.SumSale != 0 ? prod.Item.SumSale / prod.Item.Quantity : 0,
                      ProductCode = prod.Product.ProductVCode,
                      Marks = prod.Item.MarkCodeInfo
                  });

                // Merges rows that agree on alcohol code, capacity, F2 reg id, unit, price and
                // product code. FullName and Quantity are not part of that key.
                var distincitems = new List<StockItemVm>();
                foreach (var queryitem in items)
                {
                    if (!distincitems.Any(r =>
                        r.AlcCode == queryitem.AlcCode &&
                        r.Capacity == queryitem.Capacity &&
                        r.InformBRegId == queryitem.InformBRegId &&
                        r.UnitOfMeasure == queryitem.UnitOfMeasure &&
                        r.Price == queryitem.Price &&
                        r.ProductCode == queryitem.ProductCode))
                    {
                        // A fresh copy is stored, so later sums and mark appends change only the
                        // merged entry.
                        distincitems.Add(
                            new StockItemVm
                            {
                                AlcCode = queryitem.AlcCode,
                                Quantity = queryitem.Quantity,
                                FullName = queryitem.FullName,
                                Capacity = queryitem.Capacity,
                                InformBRegId = queryitem.InformBRegId,
                                UnitOfMeasure = queryitem.UnitOfMeasure,
                                Price = queryitem.Price,
                                ProductCode = queryitem.ProductCode,
                                Marks = queryitem.Marks
                            }
                            );
                    }
                    else
                    {
                        // The Any check above guarantees a match, so FirstOrDefault does not
                        // return null here.
                        var firstitem = distincitems.Where(r =>
                        r.AlcCode == queryitem.AlcCode &&
                        r.Capacity == queryitem.Capacity &&
                        r.InformBRegId == queryitem.InformBRegId &&
                        r.UnitOfMeasure == queryitem.UnitOfMeasure &&
                        r.Price == queryitem.Price &&
                        r.ProductCode == queryitem.ProductCode).FirstOrDefault();

                        // Quantities of equal rows are added and their marks are appended in
                        // order. Two rows with quantity 1 and marks [a] and [b] become one row
                        // with quantity 2 and marks [a, b].
                        firstitem.Quantity += queryitem.Quantity;
                        foreach (var _i in queryitem.Marks)
                        {
                            firstitem.Marks = new List<string>(firstitem.Marks) { _i }.ToArray();
                        }
                    }
                }
                return distincitems;
            }
            else
            {
                var alcCodes = act.Content.Select(x => x.AlcCode)
                 .ToList();

                // Codes are queried in groups of 300, each with its own Products filter; 650 codes
                // run three filters of 300, 300 and 50, and the results are joined into one list.
                var matches = alcCodes.Chunk(300).SelectMany(chunk => repo.Products.Where(x => chunk.Any(p => p == x.AlcCode)))
                    .ToList();

                // Each content row is paired with every matched product, and only pairs with equal
                // alcohol codes are kept. A row with no product is dropped, and a code held by two
                // products yields two rows.
                var items = act.Content.SelectMany(pt => matches, (pt, prod) => new { pt, prod })
                .Where(a => a.pt.AlcCode == a.prod.AlcCode)
                .Select(a => new StockItemVm
                {
                    AlcCode = a.prod.AlcCode,
                    Quantity = a.pt.Quantity,
                    FullName = a.prod.FullName,
                    Capacity = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture),
                    InformBRegId = ((InformF2TypeItem)a.pt.InformF1F2.Item).F2RegId,
                    UnitOfMeasure = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture) == 0 ? "ДАЛ" : "ШТ",
                    Price = a.pt.SumSale / a.pt.Quantity,
                    ProductCode = a.prod.ProductVCode,
                });
                return items.ToList();
            }
        }

        private static IEnumerable<StockItemVm> ActWriteOffShopV2Positions(ActWriteOffShopV2 doc, Repository repo)
        {
            // A body with null Content gives an empty list instead of an exception.
            var act = DocumentService.FromBody<ActWriteOffShopType_v2>(doc.Body)?.Content;

            if (act == null)
            {
                return new List<StockItemVm>();
            }

            var alcCodes = act.Select(x => x.Product.AlcCode)
                .ToList();

            // All codes go into a single Products filter, with no grouping into chunks.
            var matches = repo.Products.Where(x => alcCodes.Any(p => p == x.AlcCode))
                .ToList();

            // Same pairing as elsewhere, but the alcohol code and product code come from the
            // document's own product block, and only name and capacity come from the repository
            // record. No F2 reg id is set for shop write-offs.
            var items = act.SelectMany(pt => matches, (pt, prod) => new { pt, prod })
                .Where(a => a.pt.Product.AlcCode == a.prod.AlcCode )
                .Select(a => new StockItemVm
                {
                    AlcCode = a.pt.Product.AlcCode,
                    Quantity = a.pt.Quantity,
                    FullName = a.prod.FullName,
                    Capacity = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture),
                    UnitOfMeasure = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture) == 0 ? "ДАЛ" : "ШТ",
                    Price = a.pt.SumSale != 0 ? a.pt.SumSale/a.pt.Quantity : 0,
                    ProductCode = a.pt.Product.ProductVCode,
                    Marks=a.pt.MarkCodeInfo
                });

            return items.ToList();
        }

        /// <summary>
        /// Возвращает список позиций для создания остатков
        /// из накладной входящей на розницу
        /// 
        /// </summary>
        /// <param name="doc">Исходный документ обработки</param>
        /// <param name="repo">Подготовленный репозиторий</param>
        /// <returns>Список позиций для создания остатков</returns>
        private static IEnumerable<StockItemVm> TransferToShopPositions(TransferToShop doc, Repository repo)
        {
            var tts = DocumentService.FromBody<TransferToShopType>(doc.Body);
            // The content's ProductCode field holds the value that is compared with the products'
            // AlcCode.
            var alcCodes = tts.Content.Select(x => x.ProductCode)
                .ToList();

            // Looked up in groups of 300 codes, as in the unmarked v3 branch.
            var matches = alcCodes.Chunk(300).SelectMany(chunk=>repo.Products.Where(x => chunk.Any(p => p == x.AlcCode)))
                .ToList();

            // Pairs each row with every product of the same alcohol code. Price is fixed at 0, and
            // the F2 reg id comes from the row's InformF2 block.
            var items = tts.Content.SelectMany(pt => matches, (pt, prod) => new { pt, prod })
                .Where(a => a.pt.ProductCode == a.prod.AlcCode)
                .Select(a => new StockItemVm
                {
                    AlcCode = a.pt.ProductCode,
                    Quantity = a.pt.Quantity,
                    FullName = a.prod.FullName,
                    Capacity = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture),
                    InformBRegId = a.pt.InformF2.F2RegId,
                    UnitOfMeasure = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture) == 0 ? "ДАЛ" : "ШТ",
                    Price = 0m,
                    ProductCode = a.prod.ProductVCode
                });

            return items.ToList();
        }
    }
}
