/*
 * Maps the header, transport and position of the v2 waybill to XML classes in the TTNSingle_v2
 * namespace. Compared with v1, the header has no Supplier and uses the v2 organisation types for
 * shipper and consignee. Positions refer to Form 1 and Form 2 instead of Form A and Form B.
 */
using System;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Header, transport and position of the v2 waybill (TTNSingle_v2).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v2")]
    public class WayBillType_v2Header
    {
        public string NUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ShippingDate { get; set; }

        public WbType1 Type { get; set; }

        public OrgInfoRus_v2 Shipper { get; set; }

        public OrgInfo_v2 Consignee { get; set; }

        public TransportType1 Transport { get; set; }

        public string Base { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// TypeName keeps the XML name TransportType in the v2 namespace, while the numeric suffix
    /// separates the CLR class from v1's TransportType. PositionType4 and WbType1 do the same.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TransportType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v2")]
    public class TransportType1
    {
        public string TRAN_TYPE { get; set; }

        public string TRAN_COMPANY { get; set; }

        public string TRAN_CAR { get; set; }

        public string TRAN_TRAILER { get; set; }

        public string TRAN_CUSTOMER { get; set; }

        public string TRAN_DRIVER { get; set; }

        public string TRAN_LOADPOINT { get; set; }

        public string TRAN_UNLOADPOINT { get; set; }

        public string TRAN_REDIRECT { get; set; }

        public string TRAN_FORWARDER { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v2")]
    public class PositionType4
    {
        public string Identity { get; set; }

        public ProductInfo_v2 Product { get; set; }

        public string Pack_ID { get; set; }

        public decimal Quantity { get; set; }

        public decimal Price { get; set; }

        public string Party { get; set; }

        public InformF1Type InformF1 { get; set; }

        public InformF2Type InformF2 { get; set; }
    }

    /// <summary>
    /// It has the same members as the v1 WbType, but a separate enum is needed because each one is
    /// bound to its own XML namespace.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "WbType", Namespace = "http://fsrar.ru/WEGAIS/TTNSingle_v2")]
    public enum WbType1
    {
        WBInvoiceFromMe,
        WBInvoiceToMe,
        WBReturnFromMe,
        WBReturnToMe
    }
}
