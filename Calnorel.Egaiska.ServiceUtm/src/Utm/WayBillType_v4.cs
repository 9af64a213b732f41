/*
 * Maps the v4 waybill to XML classes in the TTNSingle_v4 namespace and exposes it through
 * IWayBillType, as the v3 waybill does. Its transport element adds the change of ownership, the
 * vehicle kind and a registration number, and the waybill type adds WBInternal. The waybill class
 * projects the transport into the v1 TransportType and reads the shipper's id and address from the
 * header. It dispatches itself and compares itself with another v4 waybill in SameAs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Services;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Waybill v4 (TTNSingle_v4): as v3, with the transport's vehicle kind and change of ownership.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public class WayBillType_v4 : DocumentsDocumentBase, IWayBillType
    {
        public string Identity { get; set; }

        public WayBillType_v4Header Header { get; set; } = new WayBillType_v4Header();

        [XmlArrayItem("Position", IsNullable = false)]
        public List<PositionType15> Content { get; set; } = new List<PositionType15>();

        /// <summary>
        /// Builds a new v1 TransportType on each read. TRANSPORT_REGNUMBER fills TRAN_CAR, and
        /// every other copied field keeps its name. ChangeOwnership and TRANSPORT_TYPE have no
        /// place in TransportType and are dropped. As a get-only property it is skipped by
        /// XmlSerializer, and it throws NullReferenceException while Header.Transport is null.
        /// </summary>
        public TransportType Transport => new TransportType
        {
            TRAN_CAR = Header.Transport.TRANSPORT_REGNUMBER,
            TRAN_COMPANY = Header.Transport.TRAN_COMPANY,
            TRAN_CUSTOMER = Header.Transport.TRAN_CUSTOMER,
            TRAN_DRIVER = Header.Transport.TRAN_DRIVER,
            TRAN_FORWARDER = Header.Transport.TRAN_FORWARDER,
            TRAN_LOADPOINT = Header.Transport.TRAN_LOADPOINT,
            TRAN_REDIRECT = Header.Transport.TRAN_REDIRECT,
            TRAN_TRAILER = Header.Transport.TRAN_TRAILER,
            TRAN_TYPE = Header.Transport.TRAN_TYPE,
            TRAN_UNLOADPOINT = Header.Transport.TRAN_UNLOADPOINT
        };

        public string ShipperClientRegId => Header.Shipper.ClientRegId;

        public string ShipperAddress => Header.Shipper.Address?.description;

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// The checks match the v3 waybill: header number, parties, both dates and the type, then
        /// the positions paired by index once the counts agree. The transport, including
        /// ChangeOwnership, does not affect the result.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var wb = (WayBillType_v4)doc;
            var h = wb.Header;
            return SameBase(wb)
                   && EqualsOrEmpty(Identity, wb.Identity)
                   && EqualsOrEmpty(h.NUMBER, Header.NUMBER)
                   && EqualsOrEmpty(h.Consignee?.ClientRegId, Header.Consignee?.ClientRegId)
                   && EqualsOrEmpty(h.Shipper?.ClientRegId, Header.Shipper?.ClientRegId)
                   && h.Date == Header.Date
                   && h.ShippingDate == Header.ShippingDate
                   && h.Type == Header.Type
                   && Content.Count == wb.Content.Count
                   && Content.Zip(wb.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity)
                       && EqualsOrEmpty(lp.InformF2?.F2RegId, p.InformF2?.F2RegId)
                       && lp.Price == p.Price
                       && lp.Quantity == p.Quantity
                       && EqualsOrEmpty(lp.Product?.AlcCode, p.Product?.AlcCode)
                       && EqualsOrEmpty(lp.Product?.Producer?.ClientRegId, p.Product?.Producer?.ClientRegId)).All(x => x);
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public class WayBillType_v4Header
    {
        public string NUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ShippingDate { get; set; }

        public WbType3 Type { get; set; }

        public OrgInfoRus_v2 Shipper { get; set; }

        public OrgInfo_v2 Consignee { get; set; }

        public TransportType3 Transport { get; set; }

        public string Base { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "TransportType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public class TransportType3
    {
        public string TRAN_TYPE { get; set; }

        /// <summary>
        /// ChangeOwnership and TRANSPORT_TYPE are value-type enums, so a new TransportType3 holds
        /// their first members, IsChange and car, until they are set.
        /// </summary>
        public WbChangeOwnershipType ChangeOwnership { get; set; }

        public WbCTransportType TRANSPORT_TYPE { get; set; }

        public string TRANSPORT_REGNUMBER { get; set; }

        public string TRAN_TRAILER { get; set; }

        public string TRAN_COMPANY { get; set; }

        public string TRAN_CUSTOMER { get; set; }

        public string TRAN_DRIVER { get; set; }

        public string TRAN_LOADPOINT { get; set; }

        public string TRAN_UNLOADPOINT { get; set; }

        public string TRAN_REDIRECT { get; set; }

        public string TRAN_FORWARDER { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public class PositionType15
    {
        public string Identity { get; set; }

        public ProductInfo_v2 Product { get; set; }

        public string Pack_ID { get; set; }

        public decimal Quantity { get; set; }

        public decimal Price { get; set; }

        public string Party { get; set; }

        /// <summary>
        /// FARegId is a plain string here, and SameAs does not compare it.
        /// </summary>
        public string FARegId { get; set; }

        public InformF2TypeItemBC InformF2 { get; set; }
    }

    /// <summary>
    /// WBInternal exists only in v4, so a v4 document with this type has no counterpart in WbType,
    /// WbType1 or WbType2.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "WbType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public enum WbType3
    {
        WBInvoiceFromMe,
        WBInvoiceToMe,
        WBReturnFromMe,
        WBReturnToMe,
        WBInternal
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v4")]
    public enum WbChangeOwnershipType
    {
        IsChange,
        NotChange
    }

    /// <summary>
    /// Bound to the CommonV3 namespace. XmlSerializer writes the lowercase member names verbatim as
    /// the element text, and text outside these five names fails deserialization.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonV3")]
    public enum WbCTransportType
    {
        car,
        ship,
        railway,
        aircraft,
        other
    }
}
