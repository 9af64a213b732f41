/*
 * Maps the header, transport and position of the v1 waybill to XML classes in the TTNSingle
 * namespace. The header holds the number, the dates, the type and the three parties. Each position
 * ties a product to its quantity, price, party and its Form A and Form B references. TransportType
 * also serves as the common transport shape that WayBillType_v3 and WayBillType_v4 fill from their
 * own transport elements.
 */
using System;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Header, transport and position of the v1 waybill (TTNSingle).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TTNSingle")]
    public class WayBillTypeHeader
    {
        public string NUMBER { get; set; }

        /// <summary>
        /// Date and ShippingDate are written as xs:date, without a time of day.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime Date { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ShippingDate { get; set; }

        public WbType Type { get; set; }

        public OrgInfo Shipper { get; set; }

        public OrgInfo Consignee { get; set; }

        public OrgInfo Supplier { get; set; }

        public TransportType Transport { get; set; }

        public string Base { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle")]
    public class TransportType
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
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle")]
    public class PositionType
    {
        public string Identity { get; set; }

        public ProductInfo Product { get; set; }

        public string Pack_ID { get; set; }

        public decimal Quantity { get; set; }

        public decimal Price { get; set; }

        public string Party { get; set; }

        public InformAType InformA { get; set; }

        public InformBType InformB { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes the member name as the element text, so a renamed member no longer
    /// reads the text it used to.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle")]
    public enum WbType
    {
        WBInvoiceFromMe,
        WBInvoiceToMe,
        WBReturnFromMe,
        WBReturnToMe
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNSingle")]
    public enum WbUnitType
    {
        Packed,
        Unpacked
    }
}
