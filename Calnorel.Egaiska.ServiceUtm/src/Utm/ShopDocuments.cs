/*
 * Shop documents: transfers between warehouse and shop floor, write-offs of warehouse and shop
 * stock, and charging stock onto the shop floor. Bodies that implement IActionDocument take an
 * identity through SetIdentity and report their header number. Documents.SetIdentity and
 * Documents.GetNumber reach them by casting the envelope's item. No class here overrides Dispatch,
 * so the base returns false for each body. Header dates use DataType date, and ShouldSerialize
 * methods keep empty mark lists and zero sums out of the written XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Transfer of stock from the warehouse to the shop floor (TransferToShop).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TransferToShop")]
    public class TransferToShopType : DocumentsDocumentBase, IActionDocument
    {
        public string Identity { get; set; }

        public TransferToShopTypeHeader Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<TransferToShopPositionType> Content { get; set; } = new List<TransferToShopPositionType>();

        /// <summary>
        /// Documents.SetIdentity reaches this through its IActionDocument cast; it sets only the
        /// document's Identity, and positions keep their own.
        /// </summary>
        public void SetIdentity(string identity) => Identity = identity;

        /// <summary>
        /// Header must be set before this is called, or reading TransferNumber throws
        /// NullReferenceException.
        /// </summary>
        public string GetNumber() => Header.TransferNumber;

        /// <summary>
        /// Writes this body alone, without the envelope, as a full XML document through
        /// Documents.Write. No prefix list is passed, unlike in Documents.Serialize.
        /// </summary>
        public string Serialize() => Documents.Write(this);
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TransferToShop")]
    public class TransferToShopTypeHeader
    {
        public string TransferNumber { get; set; }

        /// <summary>
        /// DataType date writes only the calendar day, so any time of day set in TransferDate is
        /// dropped when written and reads back as midnight.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime TransferDate { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TransferToShop")]
    public class TransferToShopPositionType
    {
        public string Identity { get; set; }

        public string ProductCode { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>
        /// The ProductRef_v2 Form B reference, whose MarkInfo is typed only as object.
        /// </summary>
        public InformF2TypeItem InformF2 { get; set; }
    }

    /// <summary>
    /// Transfer of stock from the shop floor back to the warehouse (TransferFromShop).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TransferFromShop")]
    public class TransferFromShopType : DocumentsDocumentBase
    {
        /// <summary>
        /// This class does not implement IActionDocument, so the casts in Documents.SetIdentity and
        /// GetNumber do not apply to it and Identity must be set directly.
        /// </summary>
        public string Identity { get; set; }

        public TransferFromShopTypeHeader Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<TransferFromShopPositionType> Content { get; set; } = new List<TransferFromShopPositionType>();

        /// <summary>
        /// Same body-only output as TransferToShopType.Serialize.
        /// </summary>
        public string Serialize() => Documents.Write(this);
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TransferFromShop")]
    public class TransferFromShopTypeHeader
    {
        public string TransferNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime TransferDate { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TransferFromShop")]
    public class TransferFromShopPositionType
    {
        public string Identity { get; set; }

        public string ProductCode { get; set; }

        public decimal Quantity { get; set; }

        public InformF2TypeItem InformF2 { get; set; }
    }

    /// <summary>
    /// Write-off of warehouse stock, v2 (ActWriteOff_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v2")]
    public class ActWriteOffType_v2 : DocumentsDocumentBase, IActionDocument
    {
        public string Identity { get; set; }

        public ActWriteOffType_v2Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<ActWriteOffPositionType1> Content { get; set; } = new List<ActWriteOffPositionType1>();

        public void SetIdentity(string identity) => Identity = identity;

        /// <summary>
        /// Header must not be null; the number comes from Header.ActNumber.
        /// </summary>
        public string GetNumber() => Header.ActNumber;
    }

    /// <summary>
    /// TypeName gives this class and ActWriteOffPositionType2 the same XML type name in different
    /// namespaces. Together with the v1 ActWriteOffPositionType there are three types of that name,
    /// told apart only by namespace.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ActWriteOffPositionType", Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v2")]
    public class ActWriteOffPositionType1
    {
        public string Identity { get; set; }

        public decimal Quantity { get; set; }

        public InformF1F2 InformF1F2 { get; set; }

        /// <summary>
        /// MarkCode items are Unqualified, so they carry no namespace while MarkCodeInfo itself is
        /// in ActWriteOff_v2.
        /// </summary>
        [XmlArrayItem("MarkCode", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<string> MarkCodeInfo { get; set; } = new List<string>();

        /// <summary>
        /// With two codes, MarkCodeInfo is written with two MarkCode children; with a null or empty
        /// list, the element is left out.
        /// </summary>
        public bool ShouldSerializeMarkCodeInfo() => MarkCodeInfo != null && MarkCodeInfo.Count > 0;
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v2")]
    public class InformF1F2
    {
        /// <summary>
        /// Only an InformF2 element is mapped, so Item is either null or an InformF2TypeItem;
        /// FormF2Reg reads its F2RegId. FormF2Reg is get-only, so the serializer never writes it.
        /// </summary>
        [XmlElement("InformF2", typeof(InformF2TypeItem))]
        public object Item { get; set; }

        /// <summary>
        /// The Form B (F2) registration id of the position.
        /// </summary>
        public string FormF2Reg => (Item as InformF2TypeItem)?.F2RegId;
    }

    /// <summary>
    /// Write-off of warehouse stock, v3 (ActWriteOff_v3); a sale carries its sum.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v3")]
    public class ActWriteOffType_v3 : DocumentsDocumentBase, IActionDocument
    {
        public string Identity { get; set; }

        public ActWriteOffType_v3Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<ActWriteOffPositionType2> Content { get; set; } = new List<ActWriteOffPositionType2>();

        public void SetIdentity(string identity) => Identity = identity;

        public string GetNumber() => Header.ActNumber;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v3")]
    public class ActWriteOffType_v3Header
    {
        public string ActNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        /// <summary>
        /// TypeWriteOff1 is the v2 enum, reused by the v3 header, so v3 acts use the same kinds of
        /// write-off, including the XmlEnum-mapped one.
        /// </summary>
        public TypeWriteOff1 TypeWriteOff { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "ActWriteOffPositionType", Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v3")]
    public class ActWriteOffPositionType2
    {
        public string Identity { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>
        /// ShouldSerializeSumSale writes SumSale only when it is nonzero. A position with SumSale 0
        /// has no SumSale element, and a missing element reads back as 0.
        /// </summary>
        public decimal SumSale { get; set; }

        public InformF1F21 InformF1F2 { get; set; }

        /// <summary>
        /// Unlike the unqualified MarkCode items of v2, v3 marks are amc elements in CommonV3, so
        /// Documents.Serialize adds the ce prefix.
        /// </summary>
        [XmlArrayItem("amc", Namespace = "http://fsrar.ru/WEGAIS/CommonV3", IsNullable = false)]
        public List<string> MarkCodeInfo { get; set; } = new List<string>();

        public string AlcCode { get; set; }

        public bool ShouldSerializeSumSale() => SumSale != 0;

        public bool ShouldSerializeMarkCodeInfo() => MarkCodeInfo != null && MarkCodeInfo.Count > 0;
    }

    [Serializable]
    [XmlType(TypeName = "InformF1F2", Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v3")]
    public class InformF1F21
    {
        /// <summary>
        /// The same InformF2-only choice as InformF1F2, but without FormF2Reg; TypeName keeps the
        /// schema name InformF1F2 in the v3 namespace.
        /// </summary>
        [XmlElement("InformF2", typeof(InformF2TypeItem))]
        public object Item { get; set; }
    }

    /// <summary>
    /// Position of the v1 write-off (ActWriteOff); the service reads none of its details.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff")]
    public class ActWriteOffPositionType
    {
    }

    /// <summary>
    /// The v1 list of write-off kinds; the v2 list TypeWriteOff1 adds one member whose XML text
    /// contains a space.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff")]
    public enum TypeWriteOff
    {
        Пересортица,
        Недостача,
        Уценка,
        Порча,
        Потери,
        Проверки,
        Арест,
        Реализация
    }

    [Serializable]
    [XmlType(TypeName = "TypeWriteOff", Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff_v2")]
    public enum TypeWriteOff1
    {
        Пересортица,
        Недостача,
        Уценка,
        Порча,
        Потери,
        Проверки,
        Арест,

        /// <summary>
        /// An identifier cannot contain a space, so XmlEnum maps this member to the two-word schema
        /// text in both reading and writing.
        /// </summary>
        [XmlEnum("Иные цели")]
        Иныецели,
        Реализация
    }

    /// <summary>
    /// Write-off of shop-floor stock (ActWriteOffShop_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOffShop_v2")]
    public class ActWriteOffShopType_v2 : DocumentsDocumentBase, IActionDocument
    {
        public string Identity { get; set; }

        public ActWriteOffShopType_v2Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<ActWriteOffShopPositionType> Content { get; set; } = new List<ActWriteOffShopPositionType>();

        public void SetIdentity(string identity) => Identity = identity;

        /// <summary>
        /// As with the v2 act, Header must be set, since the number is read from Header.ActNumber.
        /// </summary>
        public string GetNumber() => Header.ActNumber;
    }

    /// <summary>
    /// Putting unaccounted stock on the shop floor's balance (ActChargeOnShop_v2).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActChargeOnShop_v2")]
    public class ActChargeOnShopType_v2 : DocumentsDocumentBase
    {
        /// <summary>
        /// This class implements neither IActionDocument nor Dispatch, so Documents.SetIdentity and
        /// GetNumber do not apply to it and Documents.Dispatch returns false.
        /// </summary>
        public string Identity { get; set; }

        public ActChargeOnShopType_v2Header Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<ActChargeOnShopPositionType> Content { get; set; } = new List<ActChargeOnShopPositionType>();
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActChargeOnShop_v2")]
    public class ActChargeOnShopType_v2Header
    {
        /// <summary>
        /// The act's number is in Number here, not ActNumber as in the write-off headers.
        /// </summary>
        public string Number { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime ActDate { get; set; }

        public TypeChargeOn TypeChargeOn { get; set; }

        public string Note { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActChargeOnShop_v2")]
    public class ActChargeOnShopPositionType
    {
        public string Identity { get; set; }

        /// <summary>
        /// Positions carry the full ProductInfo_v2 description rather than a Form B reference, as
        /// the transfers and write-offs do.
        /// </summary>
        public ProductInfo_v2 Product { get; set; }

        public decimal Quantity { get; set; }
    }
}
