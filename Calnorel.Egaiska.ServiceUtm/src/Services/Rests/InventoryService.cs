/*
 * Runs a per-company stock-count workflow that is kept in one persisted Inventory row, whose
 * Status field steps the process along. StartInventory saves the counted quantities and the
 * settings, then asks for stock and shop rests, or reuses the last ones. StockRestsReceived and
 * ShopRestsReceived call ProcessRests, which waits until both rests are present and then works out
 * the differences and builds transfer, write-off and charge-on documents. ApplyInventoryDocsAsync
 * and the two ticket handlers send those documents through UtmClient in a fixed order and then ask
 * for final rests. The final rests are checked against the counted quantities. Each helper opens
 * its own Repository and saves at once, so the database row is the only state shared between
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    /// <summary>
    /// Has no fields of its own: every method reads and writes state through a fresh Repository,
    /// usually by way of GetOrCreateInventory. Public methods are the entry points; private methods
    /// each persist one step before returning.
    /// </summary>
    public static class InventoryService
    {
        /// <summary>
        /// Uses its own context, so the status it reads is whatever the last SaveChanges left in
        /// the database. For a company with no inventory yet, this also creates a row with status
        /// Ready.
        /// </summary>
        private static InventoryStatus GetInventoryStatus(int companyId)
        {
            using (var repo = new Repository())
            {
                return GetOrCreateInventory(companyId, repo).Status;
            }
        }

        /// <summary>
        /// Saves at once in a separate context. Later calls that open a new Repository see the new
        /// status.
        /// </summary>
        private static void SetInventoryStatus(int companyId, InventoryStatus status)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                inventory.Status = status;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null when no CompanyInfo row has this id; the error text is then logged and
        /// callers get a null inventory.
        /// </summary>
        private static Inventory GetOrCreateInventory(int companyId, Repository repo)
        {
            // When several rows exist for one company, the first returned is used.
            var inventory = repo.Inventories.FirstOrDefault(x => x.Company.Id == companyId);
            if (inventory == null)
            {
                // A stub holding only the Id is attached as Unchanged. The new Inventory can then
                // point to the existing company row without loading it and without inserting a new
                // company.
                var companyInfo = new CompanyInfo { Id = companyId };
                repo.Entry(companyInfo).State = EntityState.Unchanged;
                // The stub says nothing about whether the company exists, so the table is checked
                // directly.
                if (repo.CompanyInfos.Any(x => x.Id == companyId) == false)
                {
                    Logger.LogError(new Exception("Настройки компании не корректны для проведения инвентаризации. "));
                    // inventory is still null at this point, so this is the null return described
                    // above.
                    return inventory;
                }

                // A new inventory starts as Ready, which lets StartInventory accept it.
                inventory = new Inventory
                {
                    Company = companyInfo,
                    Status = InventoryStatus.Ready
                };
                repo.Inventories.Add(inventory);

                // Saved straight away so the row has an Id and other contexts can find it.
                repo.SaveChanges();
            }

            return inventory;
        }

        /// <summary>
        /// Item1 is the stock-rests flag and Item2 is the shop-rests flag. ProcessRests needs both
        /// to be true.
        /// </summary>
        private static Tuple<bool, bool> GetRestsStatus(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                return Tuple.Create(inv.AreStockRestsReceived, inv.AreShopRestsReceived);
            }
        }

        private static void SetStockRestsReceived(int companyId, int? stockRestsId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                // Null and zero are both treated as not received. For example, a null id stores
                // StockRests_Id = null and AreStockRestsReceived = false, so ProcessRests keeps
                // waiting.
                inv.AreStockRestsReceived = stockRestsId.GetValueOrDefault() != 0;
                inv.StockRests_Id = stockRestsId;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Clears only the flags and keeps the document ids. ProcessRests then waits for both fresh
        /// rests before the final check.
        /// </summary>
        private static void ResetRestsReceived(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                inv.AreShopRestsReceived = false;
                inv.AreStockRestsReceived = false;
                repo.SaveChanges();
            }
        }

        private static void SetShopRestsReceived(int companyId, int? shopRestsId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                // Same rule as for stock rests: a null or zero id leaves the shop-rests flag
                // false.
                inv.AreShopRestsReceived = shopRestsId.GetValueOrDefault() != 0;
                inv.ShopRests_Id = shopRestsId;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Replaces the counted quantities. Each incoming item becomes its own InventoryStockItem
        /// row, with no merging of repeated AlcCodes.
        /// </summary>
        private static void StoreActualRests(int companyId, IEnumerable<InventoryItemVm> items)
        {
            // First removes the company's counted items in a separate context. Then, in this
            // context, removes any items tied to the current inventory id.
            ClearActualRests(companyId);

            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                repo.InventoryStockItems.RemoveRange(repo.InventoryStockItems.Where(x => x.Inventory.Id == inventory.Id));
                foreach (var i in items)
                {
                    repo.InventoryStockItems.Add(new InventoryStockItem
                    {
                        Inventory = inventory,
                        AlcCode = i.AlcCode,
                        Quantity = i.Quantity,
                    });
                }
                repo.SaveChanges();
            }
        }

        private static void ClearActualRests(int companyId)
        {
            using (var repo = new Repository())
            {
                // Filters through the Inventory.Company navigation, so it clears counted items for
                // every inventory of the company.
                repo.InventoryStockItems.RemoveRange(repo.InventoryStockItems.Where(x => x.Inventory.Company.Id == companyId));
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Overwrites the settings that DetermineStockChanges, GenerateDocuments and the document
        /// builders read later. It must run before any rests are processed.
        /// </summary>
        private static void StoreInventorySettings(int companyId, bool ignoreAlco, bool ignoreBeer, bool confirmDocs, int writeOffReason, string writeOffNote, int chargeOnReason, string chargeOnNote, bool excludeChargeOns)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                inventory.IgnoreAlco = ignoreAlco;
                inventory.IgnoreBeer = ignoreBeer;
                inventory.ExcludeChargeOns = excludeChargeOns;
                inventory.ConfirmDocs = confirmDocs;
                inventory.WriteOffReason = writeOffReason;
                inventory.WriteOffNote = writeOffNote;
                inventory.ChargeOnReason = chargeOnReason;
                inventory.ChargeOnNote = chargeOnNote;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Called after each rests arrival, and also from RequestInitialRests. It does nothing
        /// until both flags are set, and nothing for statuses other than the two handled here.
        /// Calling it again is harmless once the status has moved on.
        /// </summary>
        private static void ProcessRests(int companyId)
        {
            var rests = GetRestsStatus(companyId);
            if (!rests.Item1 || !rests.Item2) return;

            var status = GetInventoryStatus(companyId);
            switch (status)
            {
                case InventoryStatus.WaitingForRests:
                    //обработать заявки: определить насколько отличаются цифры в ЕГАИС, в торговом зале и по факту
                    //сгенерировать документы: на постановку, списание и перемещение
                    var isGenerated = PrepareDocuments(companyId);
                    // No document means the counted and recorded quantities already agree, so the
                    // run ends as a success.
                    if (!isGenerated)
                    {
                        NothingToDo(companyId);
                        return;
                    }
                    // Waits for ApplyInventoryDocsAsync to send the prepared documents.
                    SetInventoryStatus(companyId, InventoryStatus.ConfirmPreparedDocs);
                    break;
                case InventoryStatus.WaitingForFinalRests:
                    //сверить остатки, если все совпадает - результат положительный, иначе выдать информацию о документах
                    VerifyInventoryResults(companyId);
                    // Verification always ends in Ready, whether it succeeded or failed.
                    SetInventoryStatus(companyId, InventoryStatus.Ready);
                    break;
            }
        }

        private static bool PrepareDocuments(int companyId)
        {
            // Item1 is the per-code difference and Item2 is the transfer list, both already
            // filtered by the ignore settings.
            var rests = DetermineStockChanges(companyId);
            return GenerateDocuments(rests.Item1, rests.Item2, companyId);
        }

        private static void VerifyInventoryResults(int companyId)
        {
            var current = DetermineStockChanges(companyId);
            // An empty difference list also counts as success, because All is true on an empty
            // sequence.
            if (current.Item1.All(x => x.Quantity == 0))
            {
                SetSuccessfulResult(companyId);
                // Counted items are removed only after a successful check. On failure they stay
                // for GetActualRests.
                ClearActualRests(companyId);
            }
            else
            {
                // Lists each mismatched code on its own line. For example, diffs A = -2 and B = 0
                // give the single line "A, -2".
                var details = current.Item1.Where(x => x.Quantity != 0)
                    .Aggregate(string.Empty, (text, i) =>
                        text + string.Format("{0}, {1}", i.AlcCode, i.Quantity) + Environment.NewLine);
                SetErrorResult(companyId,
                    "Остатки в ЕГАИС после инвентаризации отличаются от фактических. " +
                    "Попробуйте выполнить инвентаризацию повторно." + Environment.NewLine +
                    "Расхождение по товарам:" + Environment.NewLine +
                    details);
            }
        }

        private static void SetSuccessfulResult(int companyId, string message = null)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                inv.IsSuccess = true;
                // Local time is used for FinishedOn.
                inv.FinishedOn = DateTime.Now;
                inv.ErrorMessage = message;
                repo.SaveChanges();
            }
        }

        private static void SetErrorResult(int companyId, string errorMsg)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                inv.IsSuccess = false;
                inv.FinishedOn = DateTime.Now;
                inv.ErrorMessage = errorMsg;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// For example: stock A = 5, shop A = 1, counted A = 3. The total is 6 and the diff is 3 -
        /// 6 = -3. The shop holds only 1, so the transfer is -(1 + -3) = 2 units moved to the shop
        /// before the write-off of 3.
        /// </summary>
        private static Tuple<IEnumerable<InventoryItemVm>, IEnumerable<InventoryItemVm>> DetermineStockChanges(int companyId)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                // StockRests and ShopRests are navigation properties, read here while the
                // repository is still open.
                var stockRests = GetStockRests(inventory);
                var shopRests = GetShopRests(inventory);
                var totalRests = GetTotalRests(stockRests, shopRests);
                // Counted items are matched to known products by AlcCode to pick up their
                // ProductVCode.
                var actualRests = ProductService.MatchProducts(repo.InventoryStockItems.Where(x => x.Inventory.Id == inventory.Id).ToList(),
                    (p, i) => new InventoryItemVm
                    {
                        AlcCode = i.AlcCode,
                        ProductVCode = p.ProductVCode,
                        Quantity = i.Quantity,
                    }, a => a.AlcCode);
                // Both lists are materialised inside the using block. The filters returned below
                // only wrap these lists and do not touch the disposed context.
                var diff = GetRestsDifference(totalRests, actualRests).ToList();
                var transfer = GetRestsToTransfer(shopRests, diff).ToList();
                return Tuple.Create(
                    FilterOutExcludedProdVCodes(diff, i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer),
                    FilterOutExcludedProdVCodes(transfer, i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer)
                    );
            }
        }

        /// <summary>
        /// The filters are lazy. With ignoreBeer only strong alcohol is kept; with ignoreAlcohol
        /// only the rest is kept; with both set, nothing is left.
        /// </summary>
        private static IEnumerable<T> FilterOutExcludedProdVCodes<T>(IEnumerable<T> items, Func<T, string> prodVCodeGetter, bool ignoreAlcohol, bool ignoreBeer)
        {
            var result = items;
            if (ignoreBeer)
                result = result.Where(x => Alcohol.IsStrongAlcohol(prodVCodeGetter(x)));
            if (ignoreAlcohol)
                result = result.Where(x => !Alcohol.IsStrongAlcohol(prodVCodeGetter(x)));
            return result;
        }

        private static IEnumerable<ShopPositionType> GetShopRests(Inventory inventory)
        {
            // Needs inventory.ShopRests to be set and loadable, so callers use this only while
            // their repository is open.
            var sr = DocumentService.FromBody<ReplyRestsShop_v2>(inventory.ShopRests.Body);
            return sr.Products;
        }

        private static IEnumerable<StockPositionType1> GetStockRests(Inventory inventory)
        {
            var sr = DocumentService.FromBody<ReplyRests_v2>(inventory.StockRests.Body);

            return sr.Products;
        }

        private static IEnumerable<InventoryItemVm> GetTransferItems(Inventory inventory)
        {
            // An inventory with no transfer document contributes no rows.
            if (inventory.TransferToShop == null) return new List<InventoryItemVm>();

            var result = DocumentService.FromBody<TransferToShopType>(inventory.TransferToShop.Body).Content;
            // Transfer lines are grouped by ProductCode with their quantities summed. The first
            // line's ProductCode is used to find the product.
            return ProductService.MatchProducts(result.GroupBy(x => x.ProductCode),
               (p, i) => new InventoryItemVm
               {
                   AlcCode = p.AlcCode,
                   AlcVolume = p.AlcVolume,
                   Capacity = p.Capacity,
                   FullName = p.FullName,
                   Quantity = i.Sum(s => s.Quantity),
                   ProductVCode = p.ProductVCode
               }, x => x.FirstOrDefault()?.ProductCode);
        }

        private static IEnumerable<InventoryItemVm> GetChargeOnItems(Inventory inventory)
        {
            // Charge-on lines are not grouped, so one AlcCode can appear more than once.
            if (inventory.ChargeOnShop == null) return new List<InventoryItemVm>();

            var sr = DocumentService.FromBody<ActChargeOnShopType_v2>(inventory.ChargeOnShop.Body).Content;
            var result = sr
                .Select(x => new InventoryItemVm
                {
                    AlcCode = x.Product.AlcCode,
                    AlcVolume = x.Product.AlcVolume,
                    Capacity = x.Product.Capacity.ToString(CultureInfo.InvariantCulture),
                    FullName = x.Product.FullName,
                    Quantity = x.Quantity,
                    ProductVCode = x.Product.ProductVCode,
                });
            return result;
        }

        private static IEnumerable<InventoryItemVm> GetWriteOffItems(Inventory inventory)
        {
            // Write-off lines are not grouped either, and quantities are taken as stored.
            if (inventory.WriteOffShop == null) return new List<InventoryItemVm>();

            var sr = DocumentService.FromBody<ActWriteOffShopType_v2>(inventory.WriteOffShop.Body).Content;
            var result = sr
                .Select(x => new InventoryItemVm
                {
                    AlcCode = x.Product.AlcCode,
                    AlcVolume = x.Product.AlcVolume,
                    Capacity = x.Product.Capacity.ToString(CultureInfo.InvariantCulture),
                    FullName = x.Product.FullName,
                    Quantity = x.Quantity,
                    ProductVCode = x.Product.ProductVCode
                });
            return result;
        }

        private static IEnumerable<InventoryItemVm> GetRestsToTransfer(IEnumerable<ShopPositionType> shopRests, IEnumerable<InventoryItemVm> diff)
        {
            // Default objects stand in for the side that is missing in the outer join, so their
            // quantity adds nothing to the sum.
            var defaultShopRest = new ShopPositionType();
            var defaultDiff = new InventoryItemVm();
            // Keeps only codes whose shortfall is larger than the shop quantity. Example: shop 3
            // and diff -2 give q = -1, so nothing moves. Shop 1 and diff -3 give q = 2, so 2 units
            // move.
            return shopRests.FullOuterJoin(diff, s => s.Product.AlcCode, d => d.AlcCode,
                (s, d, id) => new
                {
                    id,
                    s,
                    d,
                    q = -((s?.Quantity ?? 0) + (d?.Quantity ?? 0))
                }, defaultShopRest, defaultDiff)
                .Where(x => x.d.Quantity < 0 && x.q > 0)
                .Select(x => new InventoryItemVm
                {
                    AlcCode = x.id,
                    Quantity = x.q,
                    ProductVCode = x.s.Product?.ProductVCode ?? x.d.ProductVCode,
                });
        }

        /// <summary>
        /// A positive result is a surplus and a negative one is a shortfall. A code that was only
        /// counted (A = 2) gives +2. A code that was only in the rests (B = 4) gives -4.
        /// </summary>
        private static IEnumerable<InventoryItemVm> GetRestsDifference(IEnumerable<InventoryItemVm> totalRests, IEnumerable<InventoryItemVm> actualRests)
        {
            return actualRests.FullOuterJoin(totalRests, a => a.AlcCode, t => t.AlcCode,
                (a, t, id) => new InventoryItemVm
                {
                    AlcCode = id,
                    Quantity = a.Quantity - t.Quantity,
                    ProductVCode = a.ProductVCode ?? t.ProductVCode
                }, new InventoryItemVm(), new InventoryItemVm());
        }

        private static IEnumerable<InventoryItemVm> GetTotalRests(IEnumerable<StockPositionType1> stockProducts, IEnumerable<ShopPositionType> shopProducts)
        {

            // The stock rests can hold several lines per AlcCode, so they are summed per code.
            // Shop positions are used one per line.
            var stockItems = stockProducts.GroupBy(x => x.Product.AlcCode)
                .Select(x => new InventoryItemVm
                {
                    AlcCode = x.Key,
                    Quantity = x.Sum(s => s.Quantity),
                    ProductVCode = x.FirstOrDefault()?.Product.ProductVCode
                });

            var shopItems = shopProducts.Select(x => new InventoryItemVm
            {
                AlcCode = x.Product.AlcCode,
                Quantity = x.Quantity,
                ProductVCode = x.Product.ProductVCode
            });

            // One empty item serves as the default for both sides of the join, so a missing side
            // adds no quantity.
            var def = new InventoryItemVm();
            return stockItems
                .FullOuterJoin(shopItems, a => a.AlcCode, b => b.AlcCode,
                (a, b, id) => new InventoryItemVm
                {
                    AlcCode = id,
                    Quantity = a.Quantity + b.Quantity,
                    ProductVCode = a.ProductVCode ?? b.ProductVCode
                }, def, def);
        }

        /// <summary>
        /// Returns true if at least one document was created, since a zero id means that document
        /// was skipped. Surpluses become charge-on lines unless ExcludeChargeOns is set. Shortfalls
        /// become write-off lines.
        /// </summary>
        private static bool GenerateDocuments(IEnumerable<InventoryItemVm> diff,
            IEnumerable<InventoryItemVm> transfer, int companyId)
        {
            var chargeOnId = 0;
            var transferId = GenerateTransferDoc(transfer, companyId);
            var writeOffId = GenerateWriteOffDoc(diff.Where(x => x.Quantity < 0), companyId);
            if (!IsExcludeChargeOns(companyId))
                chargeOnId = GenerateChargeOnDoc(diff.Where(x => x.Quantity > 0), companyId);

            // Stored even when every id is zero. In that case StoreInventoryDocs changes nothing.
            StoreInventoryDocs(companyId, transferId, writeOffId, chargeOnId);
            return chargeOnId != 0 || writeOffId != 0 || transferId != 0;
        }

        private static bool IsExcludeChargeOns(int companyId)
        {
            using (var repo = new Repository())
                return GetOrCreateInventory(companyId, repo).ExcludeChargeOns;
        }

        /// <summary>
        /// Each document is attached as an Unchanged stub holding its id, so the navigation is set
        /// without loading the document body.
        /// </summary>
        private static void StoreInventoryDocs(int companyId, int transferId, int writeOffId, int chargeOnId)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                if (transferId != 0)
                {
                    var doc = new Document { Id = transferId };
                    repo.Entry(doc).State = EntityState.Unchanged;
                    inventory.TransferToShop = doc;
                }
                if (writeOffId != 0)
                {
                    var doc = new Document { Id = writeOffId };
                    repo.Entry(doc).State = EntityState.Unchanged;
                    inventory.WriteOffShop = doc;
                }
                if (chargeOnId != 0)
                {
                    var doc = new Document { Id = chargeOnId };
                    repo.Entry(doc).State = EntityState.Unchanged;
                    inventory.ChargeOnShop = doc;
                }

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// The charge-on act is capped at 100 units in total by LimitQuantityTo100Items. Surplus
        /// beyond that is left out.
        /// </summary>
        private static int GenerateChargeOnDoc(IEnumerable<InventoryItemVm> items, int companyId)
        {
            using (var repo = new Repository())
            {
                items = LimitQuantityTo100Items(items);
                var itemsToCharge = ProductService.MatchProducts(items,
                    (p, i) => new ShopReplyPosition
                    {
                        Quantity = i.Quantity,
                        Product = ProductService.Map(p)
                    }, a => a.AlcCode);
                if (!itemsToCharge.Any()) return 0;

                // An empty document is stored first to obtain its Id, which is placed inside the
                // act. The body and number are then filled in and saved with Update.
                var docWithoutBody = DocumentService.Store(RestsService.CreateActChargeOnShop());
                var ini = GetOrCreateInventory(companyId, repo);
                var actChargeOn = RestsService.CreateActChargeOn(itemsToCharge, MapChargeOnType(ini.ChargeOnReason), ini.ChargeOnNote, docWithoutBody.Id);
                docWithoutBody.Body = actChargeOn.Serialize();
                docWithoutBody.Number = ((ActChargeOnShopType_v2)actChargeOn.Document.Item).Header.Number;

                DocumentService.Update(docWithoutBody);
                return docWithoutBody.Id;
            }
        }

        /// <summary>
        /// Only reasons 0 and 1 are mapped. Any other value throws, and the exception passes up
        /// through GenerateDocuments into ProcessRests.
        /// </summary>
        private static TypeChargeOn MapChargeOnType(int reason)
        {
            switch (reason)
            {
                case 0:
                    //Излишки
                    return TypeChargeOn.Излишки;
                case 1:
                    //Продукция, полученная до 01.01.2016
                    return TypeChargeOn.Продукцияполученнаядо01012016;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reason));
            }
        }

        private static int GenerateWriteOffDoc(IEnumerable<InventoryItemVm> items, int companyId)
        {
            var itemsToWriteOff = ProductService.MatchProducts(items,
                (p, i) => new ShopReplyPosition
                {
                    Quantity = -i.Quantity,
                    Product = ProductService.Map(p)
                }, a => a.AlcCode);
            if (!itemsToWriteOff.Any()) return 0;

            // Same pattern as the charge-on act: store a blank document to get its Id, build the
            // act with that Id, then save the body and number.
            var docWithoutBody = DocumentService.Store(RestsService.CreateActWriteOffShop());
            using (var repo = new Repository())
            {
                var ini = GetOrCreateInventory(companyId, repo);
                var actWriteOff = RestsService.CreateActWriteOffShop(itemsToWriteOff, RestsService.MapWriteOffType(ini.WriteOffReason), ini.WriteOffNote, docWithoutBody.Id);
                docWithoutBody.Body = actWriteOff.Serialize();
                docWithoutBody.Number = ((ActWriteOffShopType_v2)actWriteOff.Document.Item).Header.ActNumber;
            }

            DocumentService.Update(docWithoutBody);
            return docWithoutBody.Id;
        }

        private static int GenerateTransferDoc(IEnumerable<InventoryItemVm> items, int companyId)
        {
            // Stock items are picked by AlcCode from the company's stock. The trailing arguments
            // supply zero and empty values for fields the transfer does not use.
            var itemsToTransfer = RestsService.PickStockItemsByAlcCode(items, companyId, x => x.AlcCode, x => x.Quantity, null, x => 0m, x => "");

            // Any exception raised while evaluating the picked items is treated as nothing to
            // transfer, and 0 is returned.
            try
            {
                if (!itemsToTransfer.Any()) return 0;
            }
            catch
            {
                return 0;
            }
            var docWithoutBody = DocumentService.Store(RestsService.CreateTransferToShop());
            var transDoc = RestsService.CreateTransferToShop(itemsToTransfer, docWithoutBody.Id);
            docWithoutBody.Body = transDoc.Serialize();
            docWithoutBody.Number = ((TransferToShopType)transDoc.Document.Item).Header.TransferNumber;
            DocumentService.Update(docWithoutBody);
            return docWithoutBody.Id;
        }

        /// <summary>
        /// Sends the stored act body and keeps the ticket Url as ReplyId so the ticket can be
        /// linked to the document. On failure the run is marked as failed and Ready, and the
        /// exception is still rethrown.
        /// </summary>
        private static async Task SendChargeOnDocToUtmAsync(int companyId)
        {
            var doc = GetChargeOnDoc(companyId);
            if (doc == null) return;

            try
            {
                var docWithBody = DocumentService.Deserialize(doc.Body);
                var ticket = await App.UtmClient.SendActChargeOnShopAsync(docWithBody);
                doc.ReplyId = ticket.Url;
                DocumentService.Update(doc);
            }
            catch (Exception e)
            {
                SetErrorResult(companyId, "При отправке акта постановки на баланс произошла ошибка:" + Environment.NewLine + Logger.GetErrorsText(e));
                SetInventoryStatus(companyId, InventoryStatus.Ready);
                throw;
            }
        }

        private static Document GetChargeOnDoc(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                return inv.ChargeOnShop;
            }
        }

        private static async Task SendTransferDocToUtmAsync(int companyId)
        {
            var doc = GetTransferDoc(companyId);
            if (doc == null) return;

            try
            {
                var docWithBody = DocumentService.Deserialize(doc.Body);
                //трансфер должен быть без инфы марок согласно документации
                ((TransferToShopType)docWithBody.Document.Item).Content.ForEach(x => x.InformF2.MarkInfo = null);
                var ticket = await App.UtmClient.TransferToShopAsync(docWithBody);
                doc.ReplyId = ticket.Url;
                DocumentService.Update(doc);
            }
            catch (Exception e)
            {
                SetErrorResult(companyId, "При отправке акта передачи в торговый зал произошла ошибка:" + Environment.NewLine + Logger.GetErrorsText(e));
                SetInventoryStatus(companyId, InventoryStatus.Ready);
                throw;
            }
        }

        private static Document GetTransferDoc(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                return inv.TransferToShop;
            }
        }

        private static async Task SendWriteOffDocToUtmAsync(int companyId)
        {
            var doc = GetWriteOffDoc(companyId);
            if (doc == null) return;

            try
            {
                var docWithBody = DocumentService.Deserialize(doc.Body);
                var ticket = await App.UtmClient.SendActWriteOffShopAsync(docWithBody);
                doc.ReplyId = ticket.Url;
                DocumentService.Update(doc);
            }
            catch (Exception e)
            {
                SetErrorResult(companyId, "При отправке акта списания из торгового зала произошла ошибка:" + Environment.NewLine + Logger.GetErrorsText(e));
                SetInventoryStatus(companyId, InventoryStatus.Ready);
                throw;
            }
        }

        private static Document GetWriteOffDoc(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                return inv.WriteOffShop;
            }
        }

        /// <summary>
        /// Clears the rests, the document links, the flags and the pending request. It does not
        /// touch counted items, the previous result fields, reasons, notes or ExcludeChargeOns.
        /// ConfirmDocs is reset to true.
        /// </summary>
        private static void ResetInventory(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                inv.ShopRests_Id = null;
                inv.StockRests_Id = null;
                inv.AreShopRestsReceived = false;
                inv.AreStockRestsReceived = false;
                inv.ChargeOnShop_Id = null;
                inv.TransferToShop_Id = null;
                inv.WriteOffShop_Id = null;
                inv.IsChargeOnConfirmed = false;
                inv.IsTransferToShopConfirmed = false;
                inv.ConfirmDocs = true;
                inv.IgnoreAlco = false;
                inv.IgnoreBeer = false;
                inv.Status = InventoryStatus.Ready;
                inv.RestsRequestPending = false;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Groups stock lines per AlcCode and sums their quantities. Display details come from the
        /// first line of each group.
        /// </summary>
        private static IEnumerable<InventoryItemVm> GetGroupedStockRests(IEnumerable<StockPositionType1> items)
        {
            return items.GroupBy(x => x.Product.AlcCode).Select(x =>
            {
                var item = x.FirstOrDefault();
                return new InventoryItemVm
                {
                    AlcCode = x.Key,
                    AlcVolume = item?.Product.AlcVolume,
                    Capacity = item?.Product.Capacity.ToString(CultureInfo.InvariantCulture),
                    FullName = item?.Product.FullName,
                    Quantity = x.Sum(s => s.Quantity),
                    ProductVCode = item?.Product.ProductVCode
                };
            });
        }

        private static void SendWriteOffDoc(int companyId)
        {
            // Blocks for up to 30 seconds. If that runs out, the status is still set to
            // WaitingForWriteOff. If the send failed, Wait throws and this line is not reached,
            // leaving the Ready status set by the error path.
            SendWriteOffDocToUtmAsync(companyId).Wait(30000);
            SetInventoryStatus(companyId, InventoryStatus.WaitingForWriteOff);
        }

        /// <summary>
        /// Marks the run as successful with an explanatory message and returns it to Ready.
        /// </summary>
        private static void NothingToDo(int companyId)
        {
            SetSuccessfulResult(companyId, "Фактические остатки совпали с данными ЕГАИС. Никакие операции не выполнялись.");
            SetInventoryStatus(companyId, InventoryStatus.Ready);
        }

        /// <summary>
        /// Records the failure on the inventory and returns it to Ready before rethrowing. Callers
        /// that catch the exception still see a finished, failed run.
        /// </summary>
        private static void RequestRests(int companyId)
        {
            try
            {
                RestsService.RequestRests(companyId);
            }
            catch (Exception e)
            {
                SetErrorResult(companyId, "Ошибка при запросе остатков из ЕГАИС" + Environment.NewLine + Logger.GetErrorsText(e));
                SetInventoryStatus(companyId, InventoryStatus.Ready);
                throw;
            }
        }

        /// <summary>
        /// Sets WaitingForRests first, so that arriving rests lead to document preparation.
        /// </summary>
        private static void RequestInitialRests(int companyId, bool NeedRestRequest)
        {
            SetInventoryStatus(companyId, InventoryStatus.WaitingForRests);
            // A new request is sent only when the rests are older than an hour and the caller
            // asked for one.
            if (RestsService.AreRestsOlderThanOneHour(companyId) && NeedRestRequest)
            {
                RequestRests(companyId);
            }
            else if (!GetInventoryState(companyId).IsSuccess)
            {
                SetRestsRequestPending(companyId, true);
            }
            else
            {
                UseLastRestsForInventory(companyId);
                ProcessRests(companyId);
            }
            // When no request is wanted, the last stored rests are used in any case. If the else
            // branch already processed them, the status has moved off WaitingForRests and the
            // second ProcessRests matches no case.
            if (!NeedRestRequest)
            {
                UseLastRestsForInventory(companyId);
                ProcessRests(companyId);
            }
        }

        /// <summary>
        /// If RequestRests throws, the run has already been set to failed and Ready, and the lines
        /// below are skipped.
        /// </summary>
        private static void RequestFinalRests(int companyId)
        {
            if (RestsService.AreRestsOlderThanOneHour(companyId))
            {
                RequestRests(companyId);
            }
            else
            {
                SetRestsRequestPending(companyId, true);
            }
            // The old flags are cleared so that only the two newly received rests can trigger
            // VerifyInventoryResults.
            ResetRestsReceived(companyId);
            SetInventoryStatus(companyId, InventoryStatus.WaitingForFinalRests);
        }

        private static void SetRestsRequestPending(int companyId, bool isPending)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                inventory.RestsRequestPending = isPending;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// A missing stored rests document gives a null id and a false flag, so ProcessRests waits
        /// for that side.
        /// </summary>
        private static void UseLastRestsForInventory(int companyId)
        {
            var stockRests = RestsService.GetStockRests(companyId);
            var shopRests = RestsService.GetShopRests(companyId);
            SetStockRestsReceived(companyId, stockRests?.Id);
            SetShopRestsReceived(companyId, shopRests?.Id);
        }

        /// <summary>
        /// Codes are queried in chunks of 30 to keep each IN-style filter small. Each chunk is
        /// materialised inside the using block. Codes with no Products row are left out of the
        /// result.
        /// </summary>
        public static IEnumerable<InventoryItemVm> ValidateProducts(IEnumerable<string> alcoCodes)
        {
            using (var repo = new Repository())
            {
                return alcoCodes
                    .Chunk(30)
                    .SelectMany(x => repo
                        .Products
                        .Where(p => x.Any(c => c == p.AlcCode))
                        .ToList()
                        .Select(i => new InventoryItemVm
                        {
                            AlcCode = i.AlcCode,
                            AlcVolume = i.AlcVolume,
                            Capacity = i.Capacity,
                            FullName = i.FullName,
                            ProductVCode = i.ProductVCode,
                            IsValid = ProductService.IsProductValid(i),
                            ProducerName = i.ProducerName,
                            ProducerInn = i.Inn,
                            ProducerKpp = i.Kpp
                        }))
                    .ToList();
            }
        }

        /// <summary>
        /// Counted items are kept; only the workflow state is cleared.
        /// </summary>
        public static void CancelInventory(int companyId)
        {
            Service.EnsureCurrentCompany(companyId);
            ResetInventory(companyId);
        }

        /// <summary>
        /// Refuses to start while a run is in progress.
        /// </summary>
        public static void StartInventory(InventoryInfoVm info)
        {
            Service.EnsureCurrentCompany(info.CompanyId);
            if (GetInventoryStatus(info.CompanyId) != InventoryStatus.Ready)
            {
                throw new Exception("Инвентаризация уже запущена");
            }
            // The order matters. The reset clears the old state, the counts and settings must be
            // saved before RequestInitialRests, and RequestInitialRests may process reused rests
            // at once.
            ResetInventory(info.CompanyId);
            StoreActualRests(info.CompanyId, info.Items);
            StoreInventorySettings(info.CompanyId, info.IgnoreAlco, info.IgnoreBeer, info.ConfirmDocs, info.WriteOffReason, info.WriteOffNote, info.ChargeOnReason, info.ChargeOnNote, info.ExcludeChargeOns);
            RequestInitialRests(info.CompanyId, info.NeedRestRequest);
        }

        /// <summary>
        /// Entry point when stock rests arrive. Processing only goes ahead once shop rests are also
        /// present.
        /// </summary>
        public static void StockRestsReceived(int companyId, int stockRestsId)
        {
            SetStockRestsReceived(companyId, stockRestsId);
            ProcessRests(companyId);
        }

        public static void ShopRestsReceived(int companyId, int shopRestsId)
        {
            SetShopRestsReceived(companyId, shopRestsId);
            ProcessRests(companyId);
        }

        /// <summary>
        /// Acts only in ConfirmPreparedDocs. Charge-on and transfer go first. Write-off is sent
        /// here only when neither exists; otherwise it waits for ChargeOnOrTransferTicketReceived.
        /// </summary>
        public static async Task ApplyInventoryDocsAsync(int companyId)
        {
            Service.EnsureCurrentCompany(companyId);
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);

                if (inventory.Status != InventoryStatus.ConfirmPreparedDocs)
                {
                    return;
                }

                // The repository stays open across the awaits. The send methods use their own
                // contexts, so this inventory object is only read.
                if (inventory.ChargeOnShop != null || inventory.TransferToShop != null)
                {
                    if (inventory.ChargeOnShop != null)
                    {
                        await SendChargeOnDocToUtmAsync(companyId);
                    }
                    if (inventory.TransferToShop != null)
                    {
                        await SendTransferDocToUtmAsync(companyId);
                    }
                    // Set only after both sends have completed. A failed send rethrows after
                    // setting Ready, so this line is skipped.
                    SetInventoryStatus(companyId, InventoryStatus.WaitingForChargeOnAndTransfer);
                    return;
                }

                if (inventory.WriteOffShop != null)
                {
                    SendWriteOffDoc(companyId);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs on each ticket. It moves on only when every existing charge-on and transfer
        /// document is Accepted. Any Error ends the run.
        /// </summary>
        public static void ChargeOnOrTransferTicketReceived(int companyId)
        {
            if (GetInventoryStatus(companyId) != InventoryStatus.WaitingForChargeOnAndTransfer) return;

            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                if (inventory.TransferToShop == null && inventory.ChargeOnShop == null) return;
                if (inventory.ChargeOnShop?.Status == DocumentStatus.Error)
                {
                    SetErrorResult(companyId, "Ошибка при постановке на баланс:" + Environment.NewLine + inventory.ChargeOnShop.Error);
                    SetInventoryStatus(companyId, InventoryStatus.Ready);
                    return;
                }
                if (inventory.TransferToShop?.Status == DocumentStatus.Error)
                {
                    SetErrorResult(companyId, "Ошибка при передаче в торговый зал:" + Environment.NewLine + inventory.TransferToShop.Error);
                    SetInventoryStatus(companyId, InventoryStatus.Ready);
                    return;
                }
                var allAccepted = true;
                if (inventory.ChargeOnShop != null && inventory.ChargeOnShop.Status != DocumentStatus.Accepted)
                {
                    allAccepted = false;
                }
                if (inventory.TransferToShop != null && inventory.TransferToShop.Status != DocumentStatus.Accepted)
                {
                    allAccepted = false;
                }
                if (!allAccepted) return;

                // Write-off is sent only after additions and transfers are accepted, so the shop
                // holds the transferred goods first.
                if (inventory.WriteOffShop != null)
                {
                    SendWriteOffDoc(companyId);
                }
                else
                {
                    RequestFinalRests(companyId);
                }
            }
        }

        /// <summary>
        /// Requires WaitingForWriteOff. Every existing document must be Accepted before final rests
        /// are requested.
        /// </summary>
        public static void WriteOffTicketReceived(int companyId)
        {
            if (GetInventoryStatus(companyId) != DataService.Model.InventoryStatus.WaitingForWriteOff) return;

            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                if (inv.ChargeOnShop == null && inv.TransferToShop == null && inv.WriteOffShop == null) return;
                if (inv.WriteOffShop?.Status == DocumentStatus.Error)
                {
                    SetErrorResult(companyId, "Ошибка при списании из торгового зала:" + Environment.NewLine + inv.WriteOffShop.Error);
                    SetInventoryStatus(companyId, DataService.Model.InventoryStatus.Ready);
                    return;
                }

                var allAccepted = true;
                if (inv.ChargeOnShop != null && inv.ChargeOnShop.Status != DocumentStatus.Accepted)
                {
                    allAccepted = false;
                }
                if (inv.TransferToShop != null && inv.TransferToShop.Status != DocumentStatus.Accepted)
                {
                    allAccepted = false;
                }
                if (inv.WriteOffShop != null && inv.WriteOffShop.Status != DocumentStatus.Accepted)
                {
                    allAccepted = false;
                }
                if (!allAccepted) return;

                RequestFinalRests(companyId);
            }
        }

        /// <summary>
        /// Builds one plan row per AlcCode from the union of all five sources, each filtered by the
        /// ignore settings. Needs both stored rests documents to be present.
        /// </summary>
        public static IEnumerable<InventoryPlanItemVm> GetInventoryPlan(int companyId)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                var stockItems = FilterOutExcludedProdVCodes(GetGroupedStockRests(GetStockRests(inventory)),
                    i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer);
                var shopItems = FilterOutExcludedProdVCodes(GetShopRests(inventory), i => i.Product.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer);
                var transferItems = FilterOutExcludedProdVCodes(GetTransferItems(inventory), i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer);
                var chargeOnItems = FilterOutExcludedProdVCodes(GetChargeOnItems(inventory), i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer);
                var writeOffItems = FilterOutExcludedProdVCodes(GetWriteOffItems(inventory), i => i.ProductVCode, inventory.IgnoreAlco, inventory.IgnoreBeer);

                var stockLookup = stockItems.ToLookup(s => s.AlcCode);
                var shopLookup = shopItems.ToLookup(s => s.Product.AlcCode);
                var transLookup = transferItems.ToLookup(s => s.AlcCode);
                var chargeLookup = chargeOnItems.ToLookup(s => s.AlcCode);
                var writeOffLookup = writeOffItems.ToLookup(s => s.AlcCode);

                var keys = new HashSet<string>(stockLookup.Select(p => p.Key));
                keys.UnionWith(shopLookup.Select(p => p.Key));
                keys.UnionWith(transLookup.Select(p => p.Key));
                keys.UnionWith(chargeLookup.Select(p => p.Key));
                keys.UnionWith(writeOffLookup.Select(p => p.Key));

                // Each SelectMany with DefaultIfEmpty is a left join on the key. A key gets one
                // row per combination of its entries. Stock and transfer are grouped per code, so
                // only repeated shop, charge-on or write-off entries give a code more than one
                // row.
                var result = keys
                    .SelectMany(key => stockLookup[key].DefaultIfEmpty(),
                        (key, xst) => new { key, xst })
                    .SelectMany(a => shopLookup[a.key].DefaultIfEmpty(),
                        (a, xsp) => new { a, xsp })
                    .SelectMany(a => transLookup[a.a.key].DefaultIfEmpty(),
                        (a, xt) => new { a, xt })
                    .SelectMany(a => chargeLookup[a.a.a.key].DefaultIfEmpty(),
                        (a, xc) => new { a, xc })
                    .SelectMany(a => writeOffLookup[a.a.a.a.key].DefaultIfEmpty(), (a, xw) => new InventoryPlanItemVm
                    {
                        AlcCode = a.a.a.a.key,
                        AlcVolume = a.a.a.a.xst?.AlcVolume ?? a.a.a.xsp?.Product.AlcVolume ?? a.a.xt?.AlcVolume ?? a.xc?.AlcVolume ?? xw?.AlcVolume ?? 0,
                        Capacity = a.a.a.a.xst?.Capacity.ToString(CultureInfo.InvariantCulture) ?? a.a.a.xsp?.Product.Capacity.ToString(CultureInfo.InvariantCulture) ?? a.a.xt?.Capacity ?? a.xc?.Capacity ?? xw?.Capacity,
                        FullName = a.a.a.a.xst?.FullName ?? a.a.a.xsp?.Product.FullName ?? a.a.xt?.FullName ?? a.xc?.FullName ?? xw?.FullName,
                        QuantityInStock = a.a.a.a.xst?.Quantity ?? 0,
                        QuantityInShop = a.a.a.xsp?.Quantity ?? 0,
                        QuantityToTransfer = a.a.xt?.Quantity ?? 0,
                        QuantityToChargeOn = a.xc?.Quantity ?? 0,
                        QuantityToWriteOff = xw?.Quantity ?? 0,
                    }).ToList();
                return result;
            }
        }

        public static InventoryStateVm GetInventoryState(int companyId)
        {
            using (var repo = new Repository())
            {
                var inv = GetOrCreateInventory(companyId, repo);
                return new InventoryStateVm
                {
                    Status = (InventoryStatusVm)inv.Status,
                    FinishedOn = inv.FinishedOn,
                    IsSuccess = inv.IsSuccess,
                    Error = inv.ErrorMessage,
                };
            }
        }

        public static IEnumerable<InventoryItemVm> GetActualRests(int companyId)
        {
            using (var repo = new Repository())
            {
                var inventory = GetOrCreateInventory(companyId, repo);
                // Counted items are matched to known products by AlcCode and enriched with product
                // details and a validity flag.
                return ProductService.MatchProducts(repo
                    .InventoryStockItems
                    .Where(x => x.Inventory.Id == inventory.Id)
                    .ToList(),
                    (p, i) => new InventoryItemVm
                    {
                        AlcCode = p.AlcCode,
                        AlcVolume = p.AlcVolume,
                        Capacity = p.Capacity,
                        FullName = p.FullName,
                        IsValid = ProductService.IsProductValid(p),
                        ProductVCode = p.ProductVCode,
                        Quantity = i.Quantity,
                        ProducerName = p.ProducerName,
                        ProducerInn = p.Inn,
                        ProducerKpp = p.Kpp
                    }, a => a.AlcCode);
            }
        }

        /// <summary>
        /// Meant to be called repeatedly. For each pending inventory it sends a request once the
        /// company's rests are older than an hour.
        /// </summary>
        public static void SendPendingRequests()
        {
            using (var repo = new Repository())
            {
                repo.Inventories.Where(x => x.RestsRequestPending).ToList().ForEach(x =>
                {
                    // A pending inventory without a company is skipped.
                    int companyId = x.Company_Id ?? 0;
                    if (companyId == 0) return;

                    if (RestsService.AreRestsOlderThanOneHour(companyId))
                    {
                        try
                        {
                            Service.EnsureCurrentCompany(companyId);
                            RequestRests(companyId);
                            // Reached only if the request succeeded. Otherwise the flag stays set
                            // and the next call tries again.
                            SetRestsRequestPending(companyId, false);
                        }
                        catch (Exception ex)
                        {
                            // The error is logged so that one company's failure does not stop the
                            // loop for the others.
                            Logger.LogError(ex);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Caps the total quantity at 100. It first trims, in place, the item that reaches the cap.
        /// That change is written into the item objects themselves, so the second pass sees it
        /// whenever items yields the same objects again. Example: 60, 50, 30 becomes 60, 40.
        /// </summary>
        public static IEnumerable<InventoryItemVm> LimitQuantityTo100Items(IEnumerable<InventoryItemVm> items)
        {
            // Adds each quantity to the running sum and reports whether the sum is still at most
            // 100. For 60, 40, 30 the sums are 60 (true), 100 (true) and 130 (false).
            Tuple<decimal, bool> acc(InventoryItemVm x, decimal a)
            {
                a = (x?.Quantity ?? 0) + a;
                return Tuple.Create(a, a <= 100);
            }

            var count = 0m;
            foreach (var item in items)
            {
                // Uses >=, so an item that lands exactly on 100 keeps its quantity. Example: 40
                // then 60 sets the second item to 100 - 40 = 60.
                if (count + item.Quantity >= 100)
                {
                    item.Quantity = 100m - count;
                    break;
                }
                count += item.Quantity;
            }

            // The aggregate pass with acc drops items once the running sum passes 100.
            return items.TakeWhileAggregate(0m, acc);
        }
    }
}
