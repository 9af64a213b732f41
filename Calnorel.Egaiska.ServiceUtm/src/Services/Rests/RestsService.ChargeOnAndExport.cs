/*
 * Builds an outgoing shop charge-on act, converts producer reply records into their v2
 * organisation form, and turns the latest warehouse and shop rests into export view models
 * enriched with importer data from the local database. It also reports whether rests are stale or
 * have already arrived today. The export methods rely on GetOriginalStockRests and
 * GetOriginalShopRests for input and open a short-lived Repository only for the importer lookup,
 * so nothing from the context escapes its using block.
 */
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        /// <summary>
        /// Each call takes a fresh header number from DocumentService.GetNextDocNumber, while docId
        /// becomes the document Identity. Positions are numbered from 1 in the order the items
        /// enumerate, so three items get identities "1", "2" and "3". Each item's product is
        /// converted through ProductService.CreateProductInfoV2.
        /// </summary>
        public static Utm.Documents CreateActChargeOn(IEnumerable<ShopReplyPosition> items, TypeChargeOn tco, string note,
            int docId)
        {
            return new Utm.Documents()
            {
                Version = "1.0",
                Owner = new SenderInfo
                {
                    FSRAR_ID = App.UtmRegInfo.FsrarId
                },
                Document = new Utm.DocBody()
                {
                    ItemElementName = Utm.ItemChoiceType.ActChargeOnShop_v2,
                    Item = new Utm.ActChargeOnShopType_v2()
                    {
                        Identity = docId.ToString(),
                        Header = new ActChargeOnShopType_v2Header
                        {
                            Number = DocumentService.GetNextDocNumber().ToString(),
                            ActDate = DateTime.Now,
                            Note = note,
                            TypeChargeOn = tco
                        },
                        Content = items.Select((x, index) => new ActChargeOnShopPositionType()
                        {
                            Identity = (index + 1).ToString(),
                            Quantity = x.Quantity,
                            Product = ProductService.CreateProductInfoV2(x.Product)
                        }).ToList()
                    }
                }
            };
        }

        /// <summary>
        /// Copies the reply-side organisation variant into the matching non-reply type, keeping the
        /// same kind of party. Only the ULReplyType branch carries KPP, and the TSReplyType branch
        /// uses a different address type without RegionCode. A source address is dereferenced
        /// directly, so these branches require it to be non-null.
        /// </summary>
        public static OrgInfo_v2 Map(OrgInfoReply_v2 producer)
        {
            var target = new OrgInfo_v2();

            if (producer.Item is ULReplyType)
            {
                var source = (ULReplyType)producer.Item;
                target.Item = new ULType
                {
                    ClientRegId = source.ClientRegId,
                    FullName = source.FullName,
                    ShortName = source.ShortName,
                    INN = source.INN,
                    KPP = source.KPP,
                    address = new OrgAddressTypeULFL
                    {
                        Country = source.address.Country,
                        description = source.address.description,
                        RegionCode = source.address.RegionCode
                    }
                };
            }
            else if (producer.Item is FLReplyType)
            {
                var source = (FLReplyType)producer.Item;
                target.Item = new FLType
                {
                    ClientRegId = source.ClientRegId,
                    FullName = source.FullName,
                    ShortName = source.ShortName,
                    INN = source.INN,
                    address = new OrgAddressTypeULFL
                    {
                        Country = source.address.Country,
                        description = source.address.description,
                        RegionCode = source.address.RegionCode
                    }
                };
            }
            else if (producer.Item is FOType)
            {
                // The FOType item is assigned as is, with no field copying.
                target.Item = producer.Item;
            }
            else if (producer.Item is TSReplyType)
            {
                var source = (TSReplyType)producer.Item;
                target.Item = new TSType
                {
                    ClientRegId = source.ClientRegId,
                    FullName = source.FullName,
                    ShortName = source.ShortName,
                    TSNUM = source.TSNUM,
                    address = new OrgAddressTypeFOTS
                    {
                        Country = source.address.Country,
                        description = source.address.description
                    }
                };
            }

            // If Item matches none of the four types, Item on the returned object is left unset.
            return target;
        }

        /// <summary>
        /// Returns null when there are no original stock rests. Otherwise every rest row is
        /// left-joined in memory with the importer fields of all stored products on AlcCode. A rest
        /// without a match still appears once with no importer data, and a rest whose AlcCode
        /// matches several products appears once per match.
        /// </summary>
        internal static ViewModel.RestsExportVm GetExportStockRests(int companyId)
        {
            var data = GetOriginalStockRests(companyId);
            if (data == null)
                return null;

            using (var context = new DataService.Data.Repository())
            {
                return new ViewModel.RestsExportVm()
                {
                    CreatedOn = data.RestsDate,
                    Items = data.Products
                        .GroupJoin(context.Products.Select(x => new { x.AlcCode, x.ImporterName, ImporterInn = x.InnImporter, ImporterKpp = x.KppImporter }).ToList(),
                        s => s.Product.AlcCode,
                        p => p.AlcCode,
                        (s, ps) => new { s, ps })
                        .SelectMany(a => a.ps.DefaultIfEmpty(), (a, p) => new { a, p })
                        .Select(t => new { t, producerInn = ProducerService.GetProducerInn(t.a.s.Product.Producer.Item) })
                        .Select(a => new ViewModel.StockItemExportVm()
                        {
                            AlcCode = a.t.a.s.Product.AlcCode,
                            Capacity = a.t.a.s.Product.Capacity,
                            FullName = a.t.a.s.Product.FullName,
                            InformBRegId = a.t.a.s.InformF2RegId,
                            ProductVCode = a.t.a.s.Product.ProductVCode,
                            Quantity = a.t.a.s.Quantity,
                            QuantityDal = a.t.a.s.Quantity * a.t.a.s.Product.Capacity / 10,
                            ProducerName = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? ProducerService.GetProducerName(a.t.a.s.Product.Producer.Item) : a.t.p?.ImporterName,
                            Inn = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? a.producerInn : a.t.p?.ImporterInn,
                            Kpp = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? ProducerService.GetProducerKpp(a.t.a.s.Product.Producer.Item) : a.t.p?.ImporterKpp
                        }).ToList()
                };
            }
        }

        /// <summary>
        /// Same as GetExportStockRests but for shop rests, and without InformBRegId, which is not
        /// filled for these items.
        /// </summary>
        internal static ViewModel.RestsExportVm GetExportShopRests(int companyId)
        {
            var data = GetOriginalShopRests(companyId);
            if (data == null)
                return null;

            using (var context = new DataService.Data.Repository())
            {
                return new ViewModel.RestsExportVm()
                {
                    CreatedOn = data.RestsDate,
                    Items = data.Products
                        .GroupJoin(context.Products.Select(x => new { x.AlcCode, x.ImporterName, ImporterInn = x.InnImporter, ImporterKpp = x.KppImporter }).ToList(),
                        s => s.Product.AlcCode,
                        p => p.AlcCode,
                        (s, ps) => new { s, ps })
                        .SelectMany(a => a.ps.DefaultIfEmpty(), (a, p) => new { a, p })
                        .Select(t => new { t, producerInn = ProducerService.GetProducerInn(t.a.s.Product.Producer.Item) })
                        .Select(a => new ViewModel.StockItemExportVm()
                        {
                            AlcCode = a.t.a.s.Product.AlcCode,
                            Capacity = a.t.a.s.Product.Capacity,
                            FullName = a.t.a.s.Product.FullName,
                            ProductVCode = a.t.a.s.Product.ProductVCode,
                            Quantity = a.t.a.s.Quantity,
                            QuantityDal = a.t.a.s.Quantity * a.t.a.s.Product.Capacity / 10,
                            ProducerName = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? ProducerService.GetProducerName(a.t.a.s.Product.Producer.Item) : a.t.p?.ImporterName,
                            Inn = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? a.producerInn : a.t.p?.ImporterInn,
                            Kpp = !string.IsNullOrWhiteSpace(a.producerInn) || string.IsNullOrWhiteSpace(a.t.p?.ImporterInn) ? ProducerService.GetProducerKpp(a.t.a.s.Product.Producer.Item) : a.t.p?.ImporterKpp
                        }).ToList()
                };
            }
        }

        /// <summary>
        /// Takes the later of the last stock and last shop rests times, treating a missing time as
        /// DateTime.MinValue, so with neither present the result is true. The threshold is 61
        /// minutes of local time: with stock at 10:00, shop at 10:30 and now 11:32, the gap is 62
        /// minutes and the method returns true.
        /// </summary>
        public static bool AreRestsOlderThanOneHour(int companyId)
        {
            DateTime sync = new DateTime(Math.Max((GetLastStockRestsTime(companyId) ?? DateTime.MinValue).Ticks,
                (GetLastShopRestsTime(companyId) ?? DateTime.MinValue).Ticks));
            if ((DateTime.Now - sync) > TimeSpan.FromMinutes(61))
                return true;
            return false;
        }

        /// <summary>
        /// Counts both reply kinds for the company whose ReceivedOn is at or after local midnight.
        /// A single document of either kind is enough to return true.
        /// </summary>
        public static bool TodayAlreadySendRests(int companyId)
        {
            using (var context = new DataService.Data.Repository())
            {
                int stockRestsCount = context.Documents.OfType<DataService.Model.ReplyRestsV2>()
                    .Where(x => x.Company.Id == companyId && x.ReceivedOn >= DateTime.Today).Count();

                int shopRestsCount = context.Documents.OfType<DataService.Model.ReplyRestsShopV2>()
                    .Where(x => x.Company.Id == companyId && x.ReceivedOn >= DateTime.Today).Count();

                return stockRestsCount + shopRestsCount > 0;
            }
        }
    }
}
