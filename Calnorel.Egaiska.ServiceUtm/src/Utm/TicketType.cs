/*
 * Tickets, waybill confirmations and repeal answers that EGAIS returns, with the requests and
 * lists they relate to. TicketType, ConfirmTicketType and ConfirmRepealWB override SameAs to
 * compare themselves field by field with another body of the same type. Each comparison starts
 * from SameBase, which matches the UTM document id and the owner, and EqualsOrEmpty treats null
 * and empty strings alike. The received bodies pass themselves to their Dispatcher overloads.
 * RequestRepealWB and InfoVersionTTN do not derive from DocumentsDocumentBase, so the envelope's
 * Dispatch and IsAlreadyLoaded casts do not apply to them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Services;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// EGAIS ticket on a sent document (Ticket): the result of its check or of an operation on it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/Ticket")]
    public class TicketType : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public string TransportId { get; set; }

        public string DocType { get; set; }

        public TicketResultType Result { get; set; }

        public OperationResultType OperationResult { get; set; }

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        public override bool SameAs(DocumentsDocumentBase doc)
        {
            // doc must be a non-null TicketType: the cast throws for any other body type, and
            // SameBase reads doc.ParentDoc.
            var tt = (TicketType)doc;
            // Conclusion and OperationResult compare as nullable values, so two tickets without a
            // Result are equal here, while one with and one without are not. ConclusionDate must
            // match to the tick, and Identity and the comment texts are not compared.
            return SameBase(tt)
                   && EqualsOrEmpty(TransportId, tt.TransportId)
                   && EqualsOrEmpty(DocType, tt.DocType)
                   && Result?.Conclusion == tt.Result?.Conclusion
                   && Result?.ConclusionDate == tt.Result?.ConclusionDate
                   && EqualsOrEmpty(OperationResult?.OperationName, tt.OperationResult?.OperationName)
                   && OperationResult?.OperationResult == tt.OperationResult?.OperationResult;
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/Ticket")]
    public class TicketResultType
    {
        public ConclusionType Conclusion { get; set; }

        /// <summary>
        /// ConclusionDate has no DataType, so it keeps both date and time, and SameAs compares it
        /// exactly.
        /// </summary>
        public DateTime ConclusionDate { get; set; }

        public string Comments { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/Ticket")]
    public class OperationResultType
    {
        public string OperationName { get; set; }

        public ConclusionType OperationResult { get; set; }

        public string OperationComment { get; set; }
    }

    /// <summary>
    /// Confirmation or refusal of a waybill by its consignee (ConfirmTicket).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ConfirmTicket")]
    public class ConfirmTicketType : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public ConfirmTicketTypeHeader Header { get; set; }

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var ct = (ConfirmTicketType)doc;
            // Compares Identity, TicketNumber, WBRegId and IsConfirm. TicketDate and Note are left
            // out, so two confirmations that differ only in those count as the same.
            return SameBase(ct)
                   && EqualsOrEmpty(Identity, ct.Identity)
                   && EqualsOrEmpty(Header?.TicketNumber, ct.Header?.TicketNumber)
                   && EqualsOrEmpty(Header?.WBRegId, ct.Header?.WBRegId)
                   && Header?.IsConfirm == ct.Header?.IsConfirm;
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ConfirmTicket")]
    public class ConfirmTicketTypeHeader
    {
        public ConclusionType1 IsConfirm { get; set; }

        public string TicketNumber { get; set; }

        /// <summary>
        /// Only the date is written; any time part set in code is lost on a round trip.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime TicketDate { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// The answer to a request to repeal a waybill (ConfirmRepealWB).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ConfirmRepealWB")]
    public class ConfirmRepealWB : DocumentsDocumentBase
    {
        public ConfirmRepealWBHeader Header { get; set; }

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var cr = (ConfirmRepealWB)doc;
            // Only WBRegId and IsConfirm are compared, and Note is ignored. When both Headers are
            // null, both checks see null on each side and pass.
            return SameBase(cr)
                   && EqualsOrEmpty(Header?.WBRegId, cr.Header?.WBRegId)
                   && Header?.IsConfirm == cr.Header?.IsConfirm;
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ConfirmRepealWB")]
    public class ConfirmRepealWBHeader
    {
        public ConclusionType2 IsConfirm { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// Request to repeal a registered waybill (RequestRepealWB).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/RequestRepealWB")]
    public class RequestRepealWB
    {
        /// <summary>
        /// This class is not a DocumentsDocumentBase, so it has no ParentDoc and no Dispatch.
        /// </summary>
        public string ClientId { get; set; }

        public string RequestNumber { get; set; }

        public DateTime RequestDate { get; set; }

        public string WBRegId { get; set; }
    }

    /// <summary>
    /// The waybills still waiting for an answer of this consignee (ReplyNoAnswerTTN).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyNoAnswerTTN")]
    public class NoAnswerTTN : DocumentsDocumentBase
    {
        /// <summary>
        /// The list element is named ttnlist after the property, and each NoAnswer item holds one
        /// waybill registration id in WbRegID.
        /// </summary>
        [XmlArrayItem("NoAnswer", IsNullable = false)]
        public List<NoAnswerType> ttnlist { get; set; } = new List<NoAnswerType>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyNoAnswerTTN")]
    public class NoAnswerType
    {
        public string WbRegID { get; set; }
    }

    /// <summary>
    /// The waybill format in which this participant receives waybills (InfoVersionTTN).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/InfoVersionTTN")]
    public class InfoVersionTTN
    {
        public string ClientId { get; set; }

        public FormatType WBTypeUsed { get; set; }
    }
}
