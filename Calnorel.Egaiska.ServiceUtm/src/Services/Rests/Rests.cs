/*
 * Builds outgoing documents for one company from lists of alcohol-code items, and reads or
 * requests that company's rests. It does this by calling the static RestsService and
 * ProductService helpers with the stored company id. Each Create method follows the same order:
 * take an empty document from a parameterless factory, turn the items into positions, build the
 * typed payload with the matching overload, and store its serialized form in the empty document's
 * Body. Nothing is saved here; the caller receives the document and decides what to do with it.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using DataService.Model;
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public class Rests: IRests
    {
        /// <summary>
        /// Company whose rests every call reads, picks from or requests; fixed at construction.
        /// </summary>
        private readonly int _companyId;

        public Rests(int companyId)
        {
            _companyId = companyId;
        }

        public virtual bool AreOlderThanOneHour()
        {
            return RestsService.AreRestsOlderThanOneHour(_companyId);
        }

        public TransferToShop CreateTransferDocument(IEnumerable<AlcCodeItem> itemsToTransfer)
        {
            var transferDoc = RestsService.CreateTransferToShop();
            // Transfers carry quantities only: the marks selector is null, and price and F2
            // registration id are replaced by 0 and an empty string for every picked item.
            var stockItems = RestsService.PickStockItemsByAlcCode(
                itemsToTransfer, 
                _companyId,
                x => x.AlcCode,
                x => x.Quantity, null, x => 0m, x => "");
            // The document returned by the parameterless factory is kept and only its Body is
            // replaced with the serialized transfer; its identity is set when it is sent.
            transferDoc.Body = RestsService.CreateTransferToShop(stockItems, 0).Serialize();
            return transferDoc;
        }

        public TransferFromShop CreateTransferFromShopDocument(IEnumerable<AlcCodeItem> itemsToTransfer)
        {
            var transferDoc = RestsService.CreateTransferFromShop();
            var stockItems = RestsService.PickStockItemsByAlcCode(
                itemsToTransfer,
                _companyId,
                x => x.AlcCode,
                x => x.Quantity, null, x => 0m, x => "");
            transferDoc.Body = RestsService.CreateTransferFromShop(stockItems, 0).Serialize();
            return transferDoc;
        }

        public ActWriteOffV2 CreateWriteOffDocument(
            IEnumerable<AlcCodeItem> itemsToWriteOff,
            WriteOffReason reason,
            string note)
        {
            var writeOffDoc = RestsService.CreateActWriteOff();

            // Items are resolved against stock by alcohol code, and each picked stock item becomes
            // one position carrying its quantity, marks, price and InformB registration id as
            // F2RegId; the Select is deferred and runs only when the sequence is enumerated.
            var stockItems = RestsService
                .PickStockItemsByAlcCode(itemsToWriteOff, _companyId, x => x.AlcCode, x => x.Quantity, x => x.Marks, x => x.Price, x => x.F2RegId)
                .Select(x => new WriteOffPosition() { Quantity = x.Quantity, Marks = x.Marks, F2RegId = x.InformBRegId, Price = x.Price });

            writeOffDoc.Body = RestsService
                .CreateActWriteOff(stockItems, RestsService.MapWriteOffType(reason), note, 0)
                .Serialize();

            return writeOffDoc;
        }

        public ActWriteOffV3 CreateWriteOffDocument_v3(
            IEnumerable<AlcCodeItem> itemsToWriteOff,
            WriteOffReason reason,
            string note)
        {
            var writeOffDoc = RestsService.CreateActWriteOff_v3();

            // Same stock picking and position mapping as the version 2 act; only the factory
            // overloads differ.
            var stockItems = RestsService
                .PickStockItemsByAlcCode(itemsToWriteOff, _companyId, x => x.AlcCode, x => x.Quantity, x => x.Marks, x => x.Price, x => x.F2RegId)
                .Select(x => new WriteOffPosition() { Quantity = x.Quantity, Marks = x.Marks, F2RegId = x.InformBRegId, Price = x.Price });

            writeOffDoc.Body = RestsService
                .CreateActWriteOff_v3(stockItems, RestsService.MapWriteOffType(reason), note, 0)
                .Serialize();

            return writeOffDoc;
        }

        public ActWriteOffV3 CreateWriteOffDocFromRests(
            IEnumerable<AlcCodeItem> itemsToWriteOff,
            WriteOffReason reason,
            string note)
        {
            // Unlike CreateWriteOffDocument_v3, no stock picking happens: each incoming item
            // becomes exactly one position with its own AlcCode, F2RegId, price and marks, so
            // registration ids must already be resolved by the caller.
            var writeOffDoc = RestsService.CreateActWriteOff_v3();

            var stockItems = itemsToWriteOff
                .Select(x => new StockItemVm(){
                    AlcCode = x.AlcCode,
                    Quantity = x.Quantity,
                    Marks = x.Marks,
                    InformBRegId = x.F2RegId,
                    Price = x.Price
                })
                .Select(x => new WriteOffPosition() { AlcCode = x.AlcCode, Quantity = x.Quantity, Marks = x.Marks, F2RegId = x.InformBRegId, Price = x.Price });

            writeOffDoc.Body = RestsService
                .CreateActWriteOff_v3(stockItems, RestsService.MapWriteOffType(reason), note, 0)
                .Serialize();
            // The note goes both into the serialized act and onto the document's Comment, which
            // the other builders here leave unset.
            writeOffDoc.Comment = note;

            return writeOffDoc;
        }

        public ActWriteOffShopV2 CreateWriteOffShopDocument(
            IEnumerable<AlcCodeItem> itemsToWriteOff,
            WriteOffReason reason,
            string note)
        {
            var writeOffDoc = RestsService.CreateActWriteOffShop();

            // Positions come from products matched by alcohol code: quantity, marks and price are
            // taken from the item, product details from ProductService.Map of the matched product.
            var items = ProductService.MatchProducts(itemsToWriteOff, (p, i) =>
                new ShopReplyPosition
                {
                    Quantity = i.Quantity,
                    Product = ProductService.Map(p),
                    Marks = i.Marks,
                    Price = i.Price,
                },
                x => x.AlcCode);

            writeOffDoc.Body = RestsService
                .CreateActWriteOffShop(items, RestsService.MapWriteOffType(reason), note, 0)
                .Serialize();

            return writeOffDoc;
        }

        public virtual IEnumerable<AlcCodeItem> GetShopRests()
        {
            var shopRests = RestsService
                .GetOriginalShopRests(_companyId);
            // Null from the service is passed through as null rather than turned into an empty
            // sequence, so callers must check for it.
            if (shopRests == null) return null;
            // Only alcohol code and quantity are copied; marks, price and F2RegId stay at their
            // defaults. The query is deferred, so shopRests.Products is read each time the result
            // is enumerated.
            IEnumerable<AlcCodeItem> converted = shopRests
                .Products
                .Select(x => new AlcCodeItem
                {
                    AlcCode = x.Product.AlcCode,
                    Quantity = x.Quantity,
                });
            return converted;
        }

        public virtual IEnumerable<InformF2Item> GetStockRests()
        {
            var stockRests = RestsService
                .GetOriginalStockRests(_companyId);
            if (stockRests == null) return null;
            // Keeps the InformF2RegId of each stock line alongside code and quantity; like
            // GetShopRests, the projection is deferred and null is passed through.
            return stockRests
                .Products
                .Select(x => new InformF2Item
                {
                    AlcCode = x.Product.AlcCode,
                    InformF2RegId = x.InformF2RegId,
                    Quantity = x.Quantity,
                });
        }

        public void RequestRests()
        {
            RestsService.RequestRests(_companyId);
        }
    }
}
