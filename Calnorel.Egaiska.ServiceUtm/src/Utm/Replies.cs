/*
 * Reply bodies that the UTM delivers in answer to queries for products, organisations, stock rests
 * and the marks of one Form B. Each class derives from DocumentsDocumentBase and overrides
 * Dispatch and IsAlreadyLoaded to pass itself to the Dispatcher overload for its own type.
 * Documents.Dispatch reaches those overloads after Deserialize has run Prepare and set ParentDoc.
 * None overrides SameAs, so the base answers false for them. Lists start empty, so a reply whose
 * list element is missing leaves an empty list, not null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Services;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Products found by a QueryAP (ReplyAP).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyAP")]
    public class ReplyAP : DocumentsDocumentBase
    {
        /// <summary>
        /// XmlArrayItem names the children Product inside the Products element, and the items use
        /// the v1 ProductRef namespace through ProductInfo.
        /// </summary>
        [XmlArrayItem("Product", IsNullable = false)]
        public List<ProductInfo> Products { get; set; } = new List<ProductInfo>();

        /// <summary>
        /// The argument's static type is ReplyAP, so overload resolution picks Dispatcher's ReplyAP
        /// method; the base class could not choose it, so each reply repeats these two overrides.
        /// </summary>
        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    /// <summary>
    /// Products found by a QueryAP_v2 (ReplyAP_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyAP_v2")]
    public class ReplyAP_v2 : DocumentsDocumentBase
    {
        [XmlArrayItem("Product", IsNullable = false)]
        public List<ProductInfoReply_v2> Products { get; set; } = new List<ProductInfoReply_v2>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    /// <summary>
    /// Organisations found by a QueryClients_v2 (ReplyClient_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyClient_v2")]
    public class ReplyClient_v2 : DocumentsDocumentBase
    {
        [XmlArrayItem("Client", IsNullable = false)]
        public List<ReplyClient_v2Client> Clients { get; set; } = new List<ReplyClient_v2Client>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ReplyClient_v2")]
    public class ReplyClient_v2Client
    {
        /// <summary>
        /// OrgInfoV2 is written in the ClientRef_v2 namespace rather than the reply's own, which
        /// makes Documents.Serialize declare the oref prefix.
        /// </summary>
        [XmlElement(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
        public OrgInfoReply_v2 OrgInfoV2 { get; set; }
    }

    /// <summary>
    /// Stock rests of the warehouse (ReplyRests_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyRests_v2")]
    public class ReplyRests_v2 : DocumentsDocumentBase
    {
        /// <summary>
        /// RestsDate has no DataType, so it is read and written as a full xs:dateTime, unlike the
        /// date-only headers of the shop documents.
        /// </summary>
        public DateTime RestsDate { get; set; }

        [XmlArrayItem("StockPosition", IsNullable = false)]
        public List<StockPositionType1> Products { get; set; } = new List<StockPositionType1>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    /// <summary>
    /// TypeName keeps the schema's type name StockPositionType for this class, whose C# name
    /// differs.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "StockPositionType", Namespace = "http://fsrar.ru/WEGAIS/ReplyRests_v2")]
    public class StockPositionType1
    {
        public decimal Quantity { get; set; }

        public string InformF1RegId { get; set; }

        public string InformF2RegId { get; set; }

        public ProductInfoReply_v2 Product { get; set; }
    }

    /// <summary>
    /// Stock rests of the shop floor (ReplyRestsShop_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyRestsShop_v2")]
    public class ReplyRestsShop_v2 : DocumentsDocumentBase
    {
        public DateTime RestsDate { get; set; }

        [XmlArrayItem("ShopPosition", IsNullable = false)]
        public List<ShopPositionType> Products { get; set; } = new List<ShopPositionType>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyRestsShop_v2")]
    public class ShopPositionType
    {
        public decimal Quantity { get; set; }

        public ProductInfoReply_v2 Product { get; set; }
    }

    /// <summary>
    /// The marks still on the balance of one Form B (ReplyRestBCode).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ReplyRestBCode")]
    public class ReplyRestBCode : DocumentsDocumentBase
    {
        /// <summary>
        /// The Form B registration id that the marks in MarkInfo belong to.
        /// </summary>
        public string Inform2RegId { get; set; }

        public DateTime RestsDate { get; set; }

        /// <summary>
        /// Each mark is an amc element in the CommonV3 namespace, so the MarkInfo element and its
        /// items carry different namespaces.
        /// </summary>
        [XmlArrayItem("amc", Namespace = "http://fsrar.ru/WEGAIS/CommonV3", IsNullable = false)]
        public List<string> MarkInfo { get; set; } = new List<string>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);
    }
}
