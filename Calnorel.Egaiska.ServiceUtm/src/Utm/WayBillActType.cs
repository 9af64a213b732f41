/*
 * Maps four versions of the act a consignee returns on a received waybill to XML classes for
 * XmlSerializer, each bound to its own ActTTNSingle namespace. Each act class pairs a header with
 * the accept status, the act number and the waybill's WBRegId with a Content list of positions
 * holding real quantities; from v3 the positions also carry marks, and v4 adds a Transport element
 * with the change of ownership. Dispatch and IsAlreadyLoaded hand the typed act to Dispatcher, and
 * SameAs compares two acts of the same version field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Services;
using WayBillActAcceptType = DataService.Model.WayBillActAcceptType;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Act on a received v1 waybill (ActTTNSingle): accepted, rejected, or the real quantities.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle")]
    public class WayBillActType : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public WayBillActTypeHeader Header { get; set; }

        /// <summary>
        /// XmlArrayItem makes Content a wrapper element named after the property, holding one
        /// Position element per list item. The initializer gives a newly constructed act an empty
        /// list, which SameAs relies on for Count and Zip.
        /// </summary>
        [XmlArrayItem("Position", IsNullable = false)]
        public List<PositionType1> Content { get; set; } = new List<PositionType1>();

        /// <summary>
        /// Passing this with its concrete static type lets overload resolution pick the Dispatcher
        /// member for the v1 act. The v2 to v4 classes repeat the same one-liners for the same
        /// reason.
        /// </summary>
        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// The argument must be a WayBillActType, or the cast throws InvalidCastException.
        /// Identity, act number and WBRegId go through EqualsOrEmpty. IsAccept uses lifted
        /// equality, so two null headers match and one null header does not. The count check must
        /// come before Zip, because Zip stops at the shorter list: lists of 3 and 2 positions would
        /// otherwise compare only 2 pairs and could pass. Positions are paired by index, so the
        /// same positions in another order compare unequal. RealQuantity uses decimal equality,
        /// which ignores scale, so 1.0 and 1.00 match.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var act = (WayBillActType)doc;
            return SameBase(act)
                   && EqualsOrEmpty(Identity, act.Identity)
                   && EqualsOrEmpty(Header?.ACTNUMBER, act.Header?.ACTNUMBER)
                   && EqualsOrEmpty(Header?.WBRegId, act.Header?.WBRegId)
                   && Header?.IsAccept == act.Header?.IsAccept
                   && Content.Count == act.Content.Count
                   && Content.Zip(act.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity)
                       && EqualsOrEmpty(lp.InformBRegId, p.InformBRegId)
                       && lp.RealQuantity == p.RealQuantity).All(x => x);
        }
    }

    /// <summary>
    /// AnonymousType keeps the header as an unnamed type inside the act's schema. The v2 to v4
    /// headers follow the same pattern in their own namespaces.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle")]
    public class WayBillActTypeHeader
    {
        public WayBillActAcceptType IsAccept { get; set; }

        public string ACTNUMBER { get; set; }

        /// <summary>
        /// DataType date writes ActDate as xs:date in year-month-day form, so any time of day set
        /// on it is not written.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// TypeName lets this class appear in XML as PositionType in the v1 act namespace, while its
    /// CLR name avoids a clash with the other PositionType classes of this C# namespace.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle")]
    public class PositionType1
    {
        public string Identity { get; set; }

        public string InformBRegId { get; set; }

        public decimal RealQuantity { get; set; }
    }

    /// <summary>
    /// Act on a received v2 waybill (ActTTNSingle_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v2")]
    public class WayBillActType_v2 : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public WayBillActType_v2Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<PositionType5> Content { get; set; } = new List<PositionType5>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// This is the same comparison as the v1 act, with InformF2RegId in place of InformBRegId
        /// in each position pair.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var act = (WayBillActType_v2)doc;
            return SameBase(act)
                   && EqualsOrEmpty(Identity, act.Identity)
                   && EqualsOrEmpty(Header?.ACTNUMBER, act.Header?.ACTNUMBER)
                   && EqualsOrEmpty(Header?.WBRegId, act.Header?.WBRegId)
                   && Header?.IsAccept == act.Header?.IsAccept
                   && Content.Count == act.Content.Count
                   && Content.Zip(act.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity)
                       && EqualsOrEmpty(lp.InformF2RegId, p.InformF2RegId)
                       && lp.RealQuantity == p.RealQuantity).All(x => x);
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v2")]
    public class WayBillActType_v2Header
    {
        public WayBillActAcceptType IsAccept { get; set; }

        public string ACTNUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v2")]
    public class PositionType5
    {
        public string Identity { get; set; }

        public string InformF2RegId { get; set; }

        public decimal RealQuantity { get; set; }
    }

    /// <summary>
    /// Act on a received v3 waybill (ActTTNSingle_v3); positions carry the marks accepted.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v3")]
    public class WayBillActType_v3 : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public WayBillActType_v3Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<PositionType7> Content { get; set; } = new List<PositionType7>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// MarkInfo is not part of this comparison, so two v3 acts with equal quantities but
        /// different marks count as the same.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var act = (WayBillActType_v3)doc;
            return SameBase(act)
                   && EqualsOrEmpty(Identity, act.Identity)
                   && EqualsOrEmpty(Header?.ACTNUMBER, act.Header?.ACTNUMBER)
                   && EqualsOrEmpty(Header?.WBRegId, act.Header?.WBRegId)
                   && Header?.IsAccept == act.Header?.IsAccept
                   && Content.Count == act.Content.Count
                   && Content.Zip(act.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity)
                       && EqualsOrEmpty(lp.InformF2RegId, p.InformF2RegId)
                       && lp.RealQuantity == p.RealQuantity).All(x => x);
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v3")]
    public class WayBillActType_v3Header
    {
        public WayBillActAcceptType IsAccept { get; set; }

        public string ACTNUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v3")]
    public class PositionType7
    {
        public string Identity { get; set; }

        public string InformF2RegId { get; set; }

        public decimal RealQuantity { get; set; }

        /// <summary>
        /// Each mark is an amc element in the CommonV3 namespace inside the MarkInfo wrapper. A
        /// null list writes no MarkInfo element at all.
        /// </summary>
        [XmlArrayItem("amc", Namespace = "http://fsrar.ru/WEGAIS/CommonV3", IsNullable = false)]
        public List<string> MarkInfo { get; set; }
    }

    /// <summary>
    /// Act on a received v4 waybill (ActTTNSingle_v4); as v3, with the change of ownership.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public class WayBillActType_v4 : DocumentsDocumentBase
    {
        public string Identity { get; set; }

        public WayBillActType_v4Header Header { get; set; }

        /// <summary>
        /// Transport carries only the change of ownership, and SameAs does not compare it.
        /// </summary>
        public TransportActType Transport { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<PositionType17> Content { get; set; } = new List<PositionType17>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// As in v3, only the identity, act number, WBRegId and IsAccept, plus each position's
        /// identity, InformF2RegId and RealQuantity, decide equality.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var act = (WayBillActType_v4)doc;
            return SameBase(act)
                   && EqualsOrEmpty(Identity, act.Identity)
                   && EqualsOrEmpty(Header?.ACTNUMBER, act.Header?.ACTNUMBER)
                   && EqualsOrEmpty(Header?.WBRegId, act.Header?.WBRegId)
                   && Header?.IsAccept == act.Header?.IsAccept
                   && Content.Count == act.Content.Count
                   && Content.Zip(act.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity)
                       && EqualsOrEmpty(lp.InformF2RegId, p.InformF2RegId)
                       && lp.RealQuantity == p.RealQuantity).All(x => x);
        }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public class WayBillActType_v4Header
    {
        public WayBillActAcceptType IsAccept { get; set; }

        public string ACTNUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        public string WBRegId { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "PositionType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public class PositionType17
    {
        public string Identity { get; set; }

        public string InformF2RegId { get; set; }

        public decimal RealQuantity { get; set; }

        [XmlArrayItem("amc", Namespace = "http://fsrar.ru/WEGAIS/CommonV3", IsNullable = false)]
        public List<string> MarkInfo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public class TransportActType
    {
        public WbChangeOwnershipType1 ChangeOwnership { get; set; }
    }

    /// <summary>
    /// TypeName gives this enum the XML name WbChangeOwnershipType in the act namespace, apart from
    /// the same-named enum of the v4 waybill namespace. XmlSerializer writes IsChange or NotChange
    /// as the element text, and any other text fails deserialization.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "WbChangeOwnershipType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public enum WbChangeOwnershipType1
    {
        IsChange,
        NotChange
    }
}
