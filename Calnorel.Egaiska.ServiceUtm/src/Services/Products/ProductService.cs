using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Calnorel.Egaiska.Dto.Fsrar;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Products
{
    /// <summary>
    /// Справочник алкогольной продукции: чтение и правка, импорт из ответов и накладных ЕГАИС,
    /// запросы QueryAP_v2 в УТМ. Each method opens its own Repository unless one is passed in.
    /// </summary>
    public static class ProductService
    {
        #region Добавить, изменить, удалить

        internal static Product Create(ProductVm productVm)
        {
            using (var repo = new Repository())
            {
                productVm.CreatedOnRecord = DateTime.Now;
                var product = Map(productVm, new Product());
                repo.Products.Add(product);
                repo.SaveChanges();
                GenerateBarcode(product);
                repo.SaveChanges();
                return product;
            }
        }

        /// <summary>
        /// Only the fields of the view model are written; producer details from ЕГАИС are kept.
        /// </summary>
        internal static void Update(ProductVm productVm)
        {
            using (var repo = new Repository())
            {
                GenerateBarcode(Map(productVm, repo.Products.Single(x => x.Id == productVm.Id)));
                repo.SaveChanges();
            }
        }

        internal static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                repo.Products.Remove(repo.Products.Single(x => x.Id == id));
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// A product saved without a barcode gets one from the program: an in-store EAN-13 (prefix 2)
        /// of its id, marked as generated so that its label is printed.
        /// </summary>
        private static void GenerateBarcode(Product product)
        {
            if (!string.IsNullOrWhiteSpace(product.Barcode))
                return;
            var code = "2" + product.Id.ToString("D11");
            product.Barcode = code + (10 - code.Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum() % 10) % 10;
            product.IsGeneratedBarcode = true;
        }

        internal static void UpdateProductPriceByAlcCode(string alcCode, decimal price)
        {
            using (var repo = new Repository())
            {
                foreach (var product in repo.Products.Where(x => x.AlcCode == alcCode).ToList())
                    product.Price = price;
                repo.SaveChanges();
            }
        }

        #endregion

        #region Получение

        internal static Product GetProductById(int id)
        {
            using (var repo = new Repository())
                return GetProductById(id, repo);
        }

        /// <summary>
        /// The product stays attached to the caller's context, so it can be linked to a new row.
        /// </summary>
        internal static Product GetProductById(int id, Repository repo)
        {
            return repo.Products.SingleOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Null when the handbook has no product with this code.
        /// </summary>
        internal static Product GetProductByAlcCode(string alcCode)
        {
            using (var repo = new Repository())
                return repo.Products.FirstOrDefault(x => x.AlcCode == alcCode);
        }

        internal static ICollection<Product> GetProductsByBarcode(string barcode)
        {
            using (var repo = new Repository())
                return repo.Products.Where(x => x.Barcode == barcode).ToList();
        }

        internal static ICollection<Product> GetProductsByFilter(string filter)
        {
            using (var repo = new Repository())
                return ApplyFilter(repo.Products, filter).OrderBy(x => x.FullName).ToList();
        }

        /// <summary>
        /// Товары для весов: единица измерения задана и это не "шт", как и в карточке товара,
        /// где код весов доступен только для таких товаров.
        /// </summary>
        internal static ICollection<Product> GetProductListForWeigher()
        {
            using (var repo = new Repository())
                return repo.Products
                    .Where(x => x.UnitOfMeasure != null && x.UnitOfMeasure != "" && x.UnitOfMeasure != "шт")
                    .OrderBy(x => x.FullName)
                    .ToList();
        }

        internal static ICollection<Product> GetProductsWithGeneratedBarcode()
        {
            using (var repo = new Repository())
                return repo.Products.Where(x => x.IsGeneratedBarcode).OrderBy(x => x.FullName).ToList();
        }

        internal static int GetProductListCount()
        {
            return GetProductListCount(null);
        }

        internal static int GetProductListCount(string filter)
        {
            using (var repo = new Repository())
                return ApplyFilter(repo.Products, filter).Count();
        }

        internal static ICollection<Product> GetProductList(int skip, int take)
        {
            return GetProductList(skip, take, null, null);
        }

        internal static ICollection<Product> GetProductList(int skip, int take, string filter, string sortProperty)
        {
            using (var repo = new Repository())
                return ApplySort(ApplyFilter(repo.Products, filter), sortProperty).Skip(skip).Take(take).ToList();
        }

        /// <summary>
        /// Позиция товара в списке с тем же фильтром и сортировкой, что и GetProductList; -1, если
        /// товар в него не входит.
        /// </summary>
        internal static int GetIndexFromProductList(ProductVm productVm, string filter, string sortProperty)
        {
            using (var repo = new Repository())
                return ApplySort(ApplyFilter(repo.Products, filter), sortProperty)
                    .Select(x => x.Id)
                    .ToList()
                    .IndexOf(productVm.Id);
        }

        private static IQueryable<Product> ApplyFilter(IQueryable<Product> query, string filter)
        {
            if (string.IsNullOrEmpty(filter))
                return query;
            return query.Where(x => x.FullName.Contains(filter)
                                    || x.ShortName.Contains(filter)
                                    || x.AlcCode.Contains(filter)
                                    || x.Barcode.Contains(filter));
        }

        /// <summary>
        /// Unknown or empty property names fall back to Id order; Skip needs an ordered query.
        /// </summary>
        private static IQueryable<Product> ApplySort(IQueryable<Product> query, string sortProperty)
        {
            switch (sortProperty)
            {
                case nameof(Product.FullName):
                    return query.OrderBy(x => x.FullName).ThenBy(x => x.Id);
                case nameof(Product.ShortName):
                    return query.OrderBy(x => x.ShortName).ThenBy(x => x.Id);
                case nameof(Product.AlcCode):
                    return query.OrderBy(x => x.AlcCode).ThenBy(x => x.Id);
                case nameof(Product.Barcode):
                    return query.OrderBy(x => x.Barcode).ThenBy(x => x.Id);
                case nameof(Product.Price):
                    return query.OrderBy(x => x.Price).ThenBy(x => x.Id);
                case nameof(Product.ProductVCode):
                    return query.OrderBy(x => x.ProductVCode).ThenBy(x => x.Id);
                case nameof(Product.Capacity):
                    return query.OrderBy(x => x.Capacity).ThenBy(x => x.Id);
                case nameof(Product.AlcVolume):
                    return query.OrderBy(x => x.AlcVolume).ThenBy(x => x.Id);
                case nameof(Product.ProducerName):
                    return query.OrderBy(x => x.ProducerName).ThenBy(x => x.Id);
                default:
                    return query.OrderBy(x => x.Id);
            }
        }

        #endregion

        #region Проверка и сопоставление

        /// <summary>
        /// Товар пригоден для документов ЕГАИС, когда известны код вида и производитель; товар,
        /// взятый из накладной или введённый вручную, получает производителя из ответа на QueryAP.
        /// </summary>
        internal static bool IsProductValid(Product product)
        {
            return product != null
                   && !string.IsNullOrEmpty(product.AlcCode)
                   && !string.IsNullOrEmpty(product.ProductVCode)
                   && !string.IsNullOrEmpty(product.ProducerClientRegId);
        }

        /// <summary>
        /// Pairs each item with the handbook product of its alcohol code, keeping the items' order.
        /// Items whose code is not in the handbook are left out.
        /// </summary>
        internal static IEnumerable<TResult> MatchProducts<T, TResult>(this IEnumerable<T> items,
            Func<Product, T, TResult> selector, Func<T, string> alcCode)
        {
            var list = items.ToList();
            var codes = list.Select(alcCode).Distinct().ToList();
            using (var repo = new Repository())
            {
                // One product per code when the handbook holds duplicates.
                var products = repo.Products.Where(x => codes.Contains(x.AlcCode)).ToList()
                    .GroupBy(x => x.AlcCode)
                    .Select(x => x.First());
                return list.Join(products, alcCode, p => p.AlcCode, (i, p) => selector(p, i)).ToList();
            }
        }

        #endregion

        #region Импорт

        /// <summary>
        /// Справочник пополняется из ответа до записи самого ответа, как у контрагентов.
        /// </summary>
        internal static bool Import(ReplyAP rap)
        {
            ImportProducts(rap.Products.Select(x => new ProductImportAdapter(() => x.AlcCode, p =>
            {
                p.FullName = x.FullName;
                p.ShortName = x.ShortName;
                p.AlcCode = x.AlcCode;
                p.Capacity = x.Capacity.ToString(CultureInfo.InvariantCulture);
                p.AlcVolume = x.AlcVolume;
                p.ProductVCode = x.ProductVCode;
                // The first version has no organisation kinds: KPP marks a legal entity, INN alone
                // a person, neither a foreign producer.
                p.ProducerType = string.IsNullOrEmpty(x.Producer.INN) ? CompanyType.FO
                    : string.IsNullOrEmpty(x.Producer.KPP) ? CompanyType.FL : CompanyType.UL;
                p.ProducerClientRegId = x.Producer.ClientRegId;
                p.ProducerName = x.Producer.FullName;
                p.ProducerShortName = x.Producer.ShortName;
                p.Inn = x.Producer.INN;
                p.Kpp = x.Producer.KPP;
                p.ProducerCountry = x.Producer.address?.Country;
                p.ProducerRegionCode = x.Producer.address?.RegionCode;
                p.ProducerAddrDescription = x.Producer.address?.description;
                p.ImporterName = x.Importer?.FullName;
                p.InnImporter = x.Importer?.INN;
                p.KppImporter = x.Importer?.KPP;
                return p;
            })));
            return Store(new ReplyAp(), rap.ParentDoc);
        }

        internal static bool Import(ReplyAP_v2 rap2)
        {
            ImportProducts(rap2.Products.Select(x => new ProductImportAdapter(() => x.AlcCode, p => Map(x, p))));
            return Store(new ReplyApV2(), rap2.ParentDoc);
        }

        internal static bool IsAlreadyLoaded(ReplyAP rap)
        {
            return IsStored<ReplyAp>(rap.ParentDoc);
        }

        internal static bool IsAlreadyLoaded(ReplyAP_v2 rap2)
        {
            return IsStored<ReplyApV2>(rap2.ParentDoc);
        }

        /// <summary>
        /// Adds a product for each new alcohol code and overwrites the ЕГАИС fields of known ones;
        /// price, barcode, group and department stay as they are.
        /// </summary>
        internal static void ImportProducts(IEnumerable<ProductImportAdapter> products)
        {
            var items = products.ToList();
            var codes = items.Select(x => x.AlcCode()).Distinct().ToList();
            using (var repo = new Repository())
            {
                var known = repo.Products.Where(x => codes.Contains(x.AlcCode)).ToList()
                    .GroupBy(x => x.AlcCode)
                    .ToDictionary(x => x.Key, x => x.First());
                foreach (var item in items)
                {
                    if (!known.TryGetValue(item.AlcCode(), out var product))
                    {
                        product = new Product { CreatedOnRecord = DateTime.Now };
                        known[item.AlcCode()] = product;
                        repo.Products.Add(product);
                    }
                    item.Map(product);
                }
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Adds to the caller's context a product for each alcohol code of the waybill that the
        /// handbook lacks; the caller saves. Producer ids are not in the positions, so such products
        /// stay invalid until a QueryAP reply fills them.
        /// </summary>
        internal static void AddProductOfWayBill(WayBill wb, Repository context)
        {
            if (wb.Body == null)
                return;
            // GetWayBillPositions reads versions 1 to 3 only.
            var positions = wb.DocumentType == DocumentType.WayBillType_v4
                ? WayBillService.Map(DocumentService.FromBody<WayBillType_v4>(wb.Body).Content, wb)
                : WayBillService.GetWayBillPositions(wb);
            foreach (var pos in positions)
            {
                // Products added earlier in this context are not in the database yet.
                if (context.Products.Local.Any(x => x.AlcCode == pos.AlcCode)
                    || context.Products.Any(x => x.AlcCode == pos.AlcCode))
                    continue;
                context.Products.Add(new Product
                {
                    FullName = pos.Name,
                    ShortName = pos.ShortName,
                    AlcCode = pos.AlcCode,
                    AlcVolume = pos.AlcVolume,
                    Capacity = pos.Capacity,
                    ProductVCode = pos.ProductVCode,
                    ProducerName = pos.ProducerName,
                    Inn = pos.InnProducer,
                    Kpp = pos.KppProducer,
                    ProducerAddrDescription = pos.ProducerAddress,
                    ImporterName = pos.ImporterName,
                    InnImporter = pos.InnImporter,
                    KppImporter = pos.KppImporter,
                    CreatedOnRecord = DateTime.Now,
                });
            }
        }

        /// <summary>
        /// Заполнить справочник из накладных базы, страница за страницей (по Id). Returns the number
        /// of products added: only products are added here, so it is the count SaveChanges writes.
        /// </summary>
        internal static int FillProductOfDatabaseInvoice(int skipDoc, int takeDoc)
        {
            using (var repo = new Repository())
            {
                foreach (var wb in DocumentService.GetInvoiceList(skipDoc, takeDoc))
                    AddProductOfWayBill(wb, repo);
                return repo.SaveChanges();
            }
        }

        private static bool Store(Document document, Documents parentDoc)
        {
            DocumentService.Map(document, parentDoc);
            using (var repo = new Repository())
            {
                document.Company = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repo);
                repo.Documents.Add(document);
                repo.SaveChanges();
            }
            return true;
        }

        private static bool IsStored<T>(Documents parentDoc) where T : Document
        {
            using (var repo = new Repository())
                return repo.Documents.OfType<T>()
                    .Any(x => x.UtmDocId == parentDoc.UtmDocId && x.TransportId == parentDoc.ReplyId);
        }

        #endregion

        #region Запросы в УТМ

        /// <summary>
        /// One QueryAP_v2 per code; replies arrive later as ReplyAP_v2. Callers do not wait for the
        /// task, so a failed send is logged here.
        /// </summary>
        internal static async Task QueryProductsByAlcCodeAsync(IEnumerable<string> alcCodes)
        {
            try
            {
                foreach (var alcCode in alcCodes.Distinct().ToList())
                    await App.UtmClient.QueryAPV2Async(CreateQueryAP("КОД", alcCode));
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
        }

        internal static void QueryProductsByInn(string inn)
        {
            try
            {
                // Waits at most 60 seconds, as the other queries do.
                App.UtmClient.QueryAPV2Async(CreateQueryAP("ИНН", inn)).Wait(60000);
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }

        private static Documents CreateQueryAP(string name, string value)
        {
            return new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.QueryAP_v2,
                    Item = new QueryParameters
                    {
                        Parameters = new List<Parameter> { new Parameter { Name = name, Value = value } },
                    },
                },
            };
        }

        #endregion

        #region Марки

        /// <summary>
        /// A DataMatrix mark carries no alcohol code ("-"); it is looked up among the company's marks
        /// (MarkAlcoList, RestsMarksList, waybills) and stays "-" when not found.
        /// </summary>
        internal static FsrarMark CreateNewFsrarMark(string barcode, int companyId)
        {
            var mark = new FsrarMark(barcode);
            if (mark.IsValid && mark.AlcCode == "-")
            {
                var alcCode = RestsService.GetAlcCodeByMark(companyId, barcode);
                if (!string.IsNullOrEmpty(alcCode))
                    mark.AlcCode = alcCode;
            }
            return mark;
        }

        #endregion

        #region Маппинг

        /// <summary>
        /// Group and department are read by their ids: a product from a disposed context cannot
        /// load them.
        /// </summary>
        public static ProductVm Map(Product src, ProductVm dest)
        {
            if (dest == null)
                dest = new ProductVm();

            dest.Id = src.Id;
            dest.FullName = src.FullName;
            dest.ShortName = src.ShortName;
            dest.DetailProduct = src.DetailProduct;
            dest.VendorCodeProduct = src.VendorCodeProduct;
            dest.AlcCode = src.AlcCode;
            dest.AlcVolume = src.AlcVolume;
            dest.Capacity = src.Capacity;
            dest.UnitOfMeasure = src.UnitOfMeasure;
            dest.CodeUnits = src.CodeUnits;
            dest.ProductVCode = src.ProductVCode;
            dest.Barcode = src.Barcode;
            dest.Price = src.Price;
            dest.ProducerName = src.ProducerName;
            dest.Inn = src.Inn;
            dest.Kpp = src.Kpp;
            dest.ImporterName = src.ImporterName;
            dest.InnImporter = src.InnImporter;
            dest.KppImporter = src.KppImporter;
            dest.Tax = src.Tax;
            dest.IsAlcohol = src.IsAlcohol;
            dest.IsGeneratedBarcode = src.IsGeneratedBarcode;
            dest.CreatedOnRecord = src.CreatedOnRecord;
            dest.DepartmentId = src.DepartmentId;
            dest.Department = src.DepartmentId == null
                ? null
                : DepartmentService.Map(DepartmentService.GetDepartmentById(src.DepartmentId.Value), new DepartmentVm());
            dest.ProductGroupId = src.ProductGroupId;
            dest.ProductGroup = src.ProductGroupId == null
                ? null
                : ProductGroupService.Map(ProductGroupService.GetProductGroupById(src.ProductGroupId.Value), new ProductGroupVm());
            return dest;
        }

        /// <summary>
        /// A null creation time keeps the stored one.
        /// </summary>
        private static Product Map(ProductVm src, Product dest)
        {
            dest.FullName = src.FullName;
            dest.ShortName = src.ShortName;
            dest.DetailProduct = src.DetailProduct;
            dest.VendorCodeProduct = src.VendorCodeProduct;
            dest.AlcCode = src.AlcCode;
            dest.AlcVolume = src.AlcVolume;
            dest.Capacity = src.Capacity;
            dest.UnitOfMeasure = src.UnitOfMeasure;
            dest.CodeUnits = src.CodeUnits;
            dest.ProductVCode = src.ProductVCode;
            dest.Barcode = src.Barcode;
            dest.Price = src.Price;
            dest.ProducerName = src.ProducerName;
            dest.Inn = src.Inn;
            dest.Kpp = src.Kpp;
            dest.ImporterName = src.ImporterName;
            dest.InnImporter = src.InnImporter;
            dest.KppImporter = src.KppImporter;
            dest.Tax = src.Tax;
            dest.IsAlcohol = src.IsAlcohol;
            dest.IsGeneratedBarcode = src.IsGeneratedBarcode;
            dest.DepartmentId = src.DepartmentId ?? src.Department?.Id;
            dest.ProductGroupId = src.ProductGroupId ?? src.ProductGroup?.Id;
            if (src.CreatedOnRecord != null)
                dest.CreatedOnRecord = src.CreatedOnRecord;
            return dest;
        }

        /// <summary>
        /// Copies the ЕГАИС fields of a reply product; a null destination yields a new Product.
        /// </summary>
        public static Product Map(ProductInfoReply_v2 src, Product dest)
        {
            if (dest == null)
                dest = new Product();

            dest.FullName = src.FullName;
            dest.ShortName = src.ShortName;
            dest.AlcCode = src.AlcCode;
            dest.Capacity = src.Capacity.ToString(CultureInfo.InvariantCulture);
            dest.UnitType = src.UnitType.ToUtmInvoiceUnitType();
            dest.AlcVolume = src.AlcVolume;
            dest.ProductVCode = src.ProductVCode;

            var producer = src.Producer.Item;
            dest.ProducerType = ProducerService.GetProducerType(producer);
            dest.ProducerClientRegId = ProducerService.GetProducerClientRegId(producer);
            dest.ProducerName = ProducerService.GetProducerName(producer);
            dest.ProducerShortName = ProducerService.GetProducerShortName(producer);
            dest.Inn = ProducerService.GetProducerInn(producer);
            dest.Kpp = ProducerService.GetProducerKpp(producer);
            dest.ProducerTsNum = ProducerService.GetProducerTsNum(producer);
            dest.ProducerCountry = ProducerService.GetProducerCountry(producer);
            dest.ProducerRegionCode = ProducerService.GetProducerRegionCode(producer);
            dest.ProducerAddrDescription = ProducerService.GetProducerAddrDescr(producer);

            var importer = src.Importer?.Item;
            dest.ImporterName = importer == null ? null : ProducerService.GetProducerName(importer);
            dest.InnImporter = importer == null ? null : ProducerService.GetProducerInn(importer);
            dest.KppImporter = importer == null ? null : ProducerService.GetProducerKpp(importer);
            return dest;
        }

        /// <summary>
        /// Продукция справочника в виде ответа ЕГАИС (для актов магазина). The handbook keeps no
        /// importer id, so no importer is given.
        /// </summary>
        public static ProductInfoReply_v2 Map(Product p)
        {
            return new ProductInfoReply_v2
            {
                FullName = p.FullName,
                ShortName = p.ShortName,
                AlcCode = p.AlcCode,
                Capacity = decimal.TryParse(p.Capacity, NumberStyles.Number, CultureInfo.InvariantCulture, out var capacity) ? capacity : 0m,
                UnitType = p.UnitType == UtmWbUnitType.Unpacked ? WbUnitType.Unpacked : WbUnitType.Packed,
                AlcVolume = p.AlcVolume ?? 0m,
                ProductVCode = p.ProductVCode,
                Producer = ProducerService.Map(p),
            };
        }

        /// <summary>
        /// Продукция справочника для позиции накладной.
        /// </summary>
        internal static ProductInfo_v2 MapProduct(Product product)
        {
            return CreateProductInfoV2(Map(product));
        }

        /// <summary>
        /// Ответ ЕГАИС о продукции в виде, который принимают исходящие документы.
        /// </summary>
        internal static ProductInfo_v2 CreateProductInfoV2(ProductInfoReply_v2 src)
        {
            return new ProductInfo_v2
            {
                FullName = src.FullName,
                ShortName = src.ShortName,
                AlcCode = src.AlcCode,
                Capacity = src.Capacity,
                UnitType = src.UnitType,
                AlcVolume = src.AlcVolume,
                ProductVCode = src.ProductVCode,
                Producer = src.Producer == null ? null : RestsService.Map(src.Producer),
                Importer = src.Importer == null ? null : new OrgInfoRus_v2 { Item = RestsService.Map(src.Importer).Item },
            };
        }

        #endregion
    }
}
