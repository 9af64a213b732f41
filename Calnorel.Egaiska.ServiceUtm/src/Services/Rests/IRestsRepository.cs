/*
 * Declares storage for rests documents and the write-off workflow: saving transfer and write-off
 * acts, updating a saved document's reply id, body or number, and keeping write-off flags, items,
 * reason, note, status and error.
 */
using System.Collections.Generic;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public enum WriteOffOperationStatus
    {
        NotRequired,
        Required,
        Done,
        Error
    }

    /// <summary>
    /// Two kinds of write-off ticket, alongside the separate write-off and write-off-shop ticket
    /// flags below.
    /// </summary>
    public enum WriteOffTicketType
    {
        WriteOff,
        WriteOffShop
    }

    public interface IRestsRepository
    {
        /// <summary>
        /// Each Save method returns an int, and what that value means is left to the
        /// implementation.
        /// </summary>
        int SaveTransferToShop(TransferToShop transferDoc);

        int SaveTransferFromShop(TransferFromShop transferDoc);

        int SaveActWriteOffShop(ActWriteOffShopV2 writeOffDoc);

        int SaveActWriteOff(ActWriteOffV2 writeOffDoc);

        int SaveActWriteOff_v3(ActWriteOffV3 writeOffDoc);

        /// <summary>
        /// The Update methods take the Document object itself plus the new string value, not a
        /// numeric id.
        /// </summary>
        void UpdateDocReplyId(Document doc, string replyId);

        void UpdateDocBody(Document doc, string body);

        void UpdateDocNumber(Document doc, string number);

        void SetWriteOffStatus(WriteOffStatus status);

        WriteOffStatus GetWriteOffStatus();

        bool AreShopRestsReceived();

        void SetShopRestsReceived(bool received);

        bool AreStockRestsReceived();

        void SetStockRestsReceived(bool received);

        void SaveWriteOffItems(IEnumerable<AlcCodeItem> items);

        IEnumerable<AlcCodeItem> GetWriteOffItems();

        WriteOffReason GetWriteOffType();

        void SetWriteOffType(WriteOffReason value);

        string GetWriteOffNote();

        void SetWriteOffNote(string value);

        bool IsWriteOffShopRequested();

        void SetWriteOffShopRequested(bool requested);

        bool IsWriteOffRequested();

        void SetWriteOffRequested(bool requested);

        bool IsTicketWriteOffReceived();

        void SetTicketWriteOffReceived(bool received);

        bool IsTicketWriteOffShopReceived();

        void SetTicketWriteOffShopReceived(bool received);

        /// <summary>
        /// Clears the write-off state kept through the setters above, and how much it clears is up
        /// to the implementation.
        /// </summary>
        void ResetWriteOff();

        WriteOffState GetWriteOffState();

        string GetWriteOffError();

        /// <summary>
        /// Takes a success flag together with the message, so both are recorded in one call.
        /// </summary>
        void SetError(bool isSuccess, string errorMsg);
    }
}
