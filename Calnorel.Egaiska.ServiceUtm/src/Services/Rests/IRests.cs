/*
 * Declares the rests service contract: reading shop and stock balances, building transfer and
 * write-off documents from chosen alcohol-code items, and checking or requesting fresh balances.
 */
using System.Collections.Generic;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public interface IRests
    {
        IEnumerable<AlcCodeItem> GetShopRests();

        IEnumerable<InformF2Item> GetStockRests();

        TransferToShop CreateTransferDocument(IEnumerable<AlcCodeItem> itemsToTransfer);

        TransferFromShop CreateTransferFromShopDocument(IEnumerable<AlcCodeItem> itemsToTransfer);

        ActWriteOffShopV2 CreateWriteOffShopDocument(IEnumerable<AlcCodeItem> itemsToWriteOff, WriteOffReason reason,
            string note);

        ActWriteOffV2 CreateWriteOffDocument(IEnumerable<AlcCodeItem> itemsToWriteOff, WriteOffReason reason,
            string note);

        ActWriteOffV3 CreateWriteOffDocument_v3(IEnumerable<AlcCodeItem> itemsToWriteOff, WriteOffReason reason,
            string note);

        /// <summary>
        /// Returns the same ActWriteOffV3 type as CreateWriteOffDocument_v3 but is a separate
        /// member, so callers pick one explicitly.
        /// </summary>
        ActWriteOffV3 CreateWriteOffDocFromRests(IEnumerable<AlcCodeItem> itemsToWriteOff, WriteOffReason reason,
            string note);

        /// <summary>
        /// Gives only a yes/no answer, and the age check itself is left to the implementation.
        /// </summary>
        bool AreOlderThanOneHour();

        /// <summary>
        /// Returns nothing, so any balances it leads to arrive outside this call.
        /// </summary>
        void RequestRests();
    }
}
