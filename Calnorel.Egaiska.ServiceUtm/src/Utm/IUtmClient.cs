/*
 * Declares the UTM client contract: setting its address, reading buffer age, listing incoming and
 * outgoing documents, fetching one document, and sending each supported document kind for an
 * asynchronous UtmReplyTicket.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    public interface IUtmClient
    {
        byte[] LastReadHash { get; }
        Uri UtmAddress { get; }

        /// <summary>
        /// Declared directly rather than by extending IDisposable, so a using statement on an
        /// IUtmClient variable won't compile.
        /// </summary>
        void Dispose();

        void SetUtmAddress(string utmAddress);

        Task<DateTimeOffset> GetBufferAgeAsync();

        Task<Documents> GetDocumentAsync(UtmDocListItem item);

        Task<ICollection<UtmDocListItem>> GetIncomingDocsAsync();

        Task<ICollection<UtmDocListItem>> GetOutgoingDocsAsync();

        /// <summary>
        /// This method and the next both look up an outgoing document by replyId, one returning a
        /// numeric id and the other a URL string.
        /// </summary>
        Task<int> GetOutgoingUtmDocIdAsync(string replyId);

        Task<string> GetOutgoingUtmUrlAsync(string replyId);

        /// <summary>
        /// Besides Dispose and SetUtmAddress, this is the only synchronous method.
        /// </summary>
        UtmRegInfo GetUtmRegInfo();

        Task<UtmReplyTicket> SendActWriteOffShopAsync(Documents doc);

        Task<UtmReplyTicket> SendActWriteOffAsync(Documents utmDoc);

        Task<UtmReplyTicket> SendActWriteOffAsync_v3(Documents utmDoc);

        Task<UtmReplyTicket> SendConfirmTicketAsync(Documents doc);

        Task<UtmReplyTicket> SendInfoVersionAsync(Documents doc);

        Task<UtmReplyTicket> SendWayBillActAsync(Documents doc);

        Task<UtmReplyTicket> SendWayBillActV2Async(Documents doc);

        Task<UtmReplyTicket> SendWayBillAsync(Documents doc);

        Task<UtmReplyTicket> SendWayBillV2Async(Documents doc);

        Task<UtmReplyTicket> TransferToShopAsync(Documents doc);
    }
}
