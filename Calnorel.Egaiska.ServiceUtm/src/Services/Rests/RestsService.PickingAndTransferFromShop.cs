/*
 * Turns request lines into stock positions picked from the company's stock rests by alcohol code,
 * and sends a transfer-from-shop document through the UTM client. PickStockItemsByAlcCode is lazy:
 * picking, and any shortage exception, happens only when its result is enumerated.
 * SendTransfromShopDoc stores a document record first, builds the body with that record's Id,
 * sends it, then saves the reply and refreshes rests, deleting the record if the send fails.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    static partial class RestsService
    {
        public static IEnumerable<StockItemVm> PickStockItemsByAlcCode<T>
        (
            IEnumerable<T> items,
            int companyId,
            Func<T, string> getAlcCode,
            Func<T, decimal> getQuantity,
            Func<T, IEnumerable<string>> getMarks,
            Func<T, decimal> getPrice,
            Func<T, string> getF2RegId
        )
        {
            //Выбираем элементы из запроса по альк. коду с соответствии с его количеством
            var groupedStockItems = GetStockRestsItems(companyId).GroupBy(s => s.AlcCode).ToList();

            // Earlier request items with the same code are treated as having consumed stock rows
            // in order. For example, with rows of 3 and 5 and requests of 4 then 2: the first
            // takes 3 plus 1, and the second gets skip 4 and takes 2 from the second row.
            return items.SelectMany((x, n) => groupedStockItems.Where(g => g.Key == getAlcCode(x)).SelectMany(g =>
            {
                // The request is refused before any picking if the summed stock over all rows with
                // this code, less what earlier request items took, is below the requested quantity.
                var skip = items.Take(n).Where(y => getAlcCode(y) == g.Key).Sum(getQuantity);
                if(g.Sum(s => s.Quantity) - skip < getQuantity(x))
                    throw new Exception("Количество товаров для передачи в торговый зал превышает доступное количество на складе. AlcCode: " + getAlcCode(x));

                var items2 = new List<StockItemVm>();

                var quantity = getQuantity(x);
                var i = 0;
                foreach (var _item in g)
                {
                    var item = _item;
                    var available = item.Quantity - skip;
                    // A row wholly used by earlier items only reduces skip. In the example, row 3
                    // against skip 4 leaves skip 1 for the next row.
                    if (available <= 0)
                    {
                        skip -= item.Quantity;
                        continue;
                    }
                    // Skip applies only to the first row that still has stock; later rows are
                    // fully available.
                    skip = 0;
                    var need = quantity;
                    if (available < quantity)
                        need = available;

                    // Picks merge by code, price and registration id; a non-empty F2RegId replaces
                    // each row's id, so several rows then fold into one entry.
                    if (!items2.Any(r => r.AlcCode == getAlcCode(x) && r.Price == getPrice(x) && r.InformBRegId == (getF2RegId(x) != "" ? getF2RegId(x) : item.InformBRegId)))
                    {
                        items2.Add(new StockItemVm
                        {
                            AlcCode = getAlcCode(x),
                            InformBRegId = getF2RegId(x) != "" ? getF2RegId(x) : item.InformBRegId,
                            Quantity = need,
                            Price = getPrice(x),
                            Marks = getMarks == null ? null : getMarks(x).Skip(i).Take((int)need).ToList()
                        });
                    }
                    else
                    {
                        var stockItem = items2.FirstOrDefault(r => r.AlcCode == getAlcCode(x) && r.Price == getPrice(x) && r.InformBRegId == (getF2RegId(x) != "" ? getF2RegId(x) : item.InformBRegId));
                        stockItem.Quantity += need;
                        if (getMarks != null)
                        {
                            foreach (var m in getMarks(x).Skip(i).Take((int)need).ToList()) stockItem.Marks = stockItem.Marks.Concat(new[] { m });
                            stockItem.Marks = stockItem.Marks.ToList();
                        }
                    }

                    i += (int)need;
                    quantity -= need;

                    if(quantity <= 0) 
                        break;
                }

                return items2;
            }));
        }

        public static void SendTransfromShopDoc(IEnumerable<StockItemVm> Items, string fsrarId)
        {
            Service.EnsureCurrentCompany(fsrarId);

            // Storing first gives the record an Id, which the body is built with.
            var doc = DocumentService.Store(CreateTransferFromShop());

            var body = CreateTransferFromShop(Items, doc.Id);

            try
            {
                // Blocking on the task wraps failures in AggregateException, which the catch below
                // unwraps.
                var ticket = App.UtmClient.TransferFromShopAsync(body).Result;
                
                doc.Body = body.Serialize();
                doc.ReplyId = ticket.Url;
                doc.Number = ((TransferFromShopType)body.Document.Item).Header.TransferNumber;

                DocumentService.Update(doc);

                RestsDocImportOrUpdate(doc.Company_Id.GetValueOrDefault(), doc.Id);
            }
            catch (AggregateException ex)
            {
                // The stored record is removed so a failed send leaves no document behind, then
                // the inner error is rethrown.
                DocumentService.Delete(doc);
                throw ex.InnerException;
            }
        }
    }
}
