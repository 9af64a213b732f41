/*
 * Serializable product classes and Form A and Form B registration references for the ProductRef,
 * ProductRef_v2 and CommonV3 schemas. Properties map to elements by name in their class's XmlType
 * namespace. Documents.Serialize looks for those namespaces in the written XML and picks the pref
 * or ce prefix from what it finds. The replies describe products with ProductInfoReply_v2, and the
 * charge-on act uses ProductInfo_v2. Transfers and write-offs point at stock through
 * InformF2TypeItem.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Product of the v1 schemas (ProductRef).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef")]
    public class ProductInfo
    {
        public string FullName { get; set; }

        public string ShortName { get; set; }

        public string AlcCode { get; set; }

        /// <summary>
        /// Capacity and AlcVolume are non-nullable decimals, so a missing element reads back as 0,
        /// and a written object emits both even when they are 0.
        /// </summary>
        public decimal Capacity { get; set; }

        public decimal AlcVolume { get; set; }

        public string ProductVCode { get; set; }

        public OrgInfo Producer { get; set; }

        public OrgInfo Importer { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef")]
    public class InformAType
    {
        public string RegId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef")]
    public class InformBType
    {
        public InformBTypeInformBItem InformBItem { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ProductRef")]
    public class InformBTypeInformBItem
    {
        public string BRegId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public class ProductInfo_v2
    {
        /// <summary>
        /// Type exists only in this form; ProductInfoReply_v2 has no Type, so converting between
        /// the two forms loses or lacks it.
        /// </summary>
        public ProductType1 Type { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public string AlcCode { get; set; }

        public decimal Capacity { get; set; }

        public WbUnitType UnitType { get; set; }

        public decimal AlcVolume { get; set; }

        public string ProductVCode { get; set; }

        public OrgInfo_v2 Producer { get; set; }

        /// <summary>
        /// The importer is OrgInfoRus_v2 here, while the reply form uses OrgInfoReply_v2 for both
        /// parties, so the two product forms cannot share organisation objects.
        /// </summary>
        public OrgInfoRus_v2 Importer { get; set; }
    }

    /// <summary>
    /// Product as the EGAIS replies describe it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public class ProductInfoReply_v2
    {
        public string FullName { get; set; }

        public string ShortName { get; set; }

        public string AlcCode { get; set; }

        public decimal Capacity { get; set; }

        public WbUnitType UnitType { get; set; }

        public decimal AlcVolume { get; set; }

        public string ProductVCode { get; set; }

        public OrgInfoReply_v2 Producer { get; set; }

        public OrgInfoReply_v2 Importer { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public class InformF1Type
    {
        public string RegId { get; set; }

        public object MarkInfo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public class InformF2Type
    {
        public InformF2TypeItem InformF2Item { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public class InformF2TypeItem
    {
        public string F2RegId { get; set; }

        public object MarkInfo { get; set; }
    }

    /// <summary>
    /// Form B reference with the marks packed by box (CommonV3).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonV3")]
    public class InformF2TypeItemBC
    {
        public string F2RegId { get; set; }

        /// <summary>
        /// Each boxpos element holds one box's amc list. ShouldSerializeMarkInfo leaves out the
        /// whole MarkInfo element when the list is null or empty, so a reference without marks
        /// writes only F2RegId.
        /// </summary>
        [XmlArrayItem("boxpos", IsNullable = false)]
        public List<BoxAmcType> MarkInfo { get; set; } = new List<BoxAmcType>();

        public bool ShouldSerializeMarkInfo() => MarkInfo != null && MarkInfo.Count > 0;
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonV3")]
    public class BoxAmcType
    {
        /// <summary>
        /// The element is named amclist after the property itself, because no XmlArray name is
        /// given; each entry is written as an amc element.
        /// </summary>
        [XmlArrayItem("amc", IsNullable = false)]
        public List<string> amclist { get; set; } = new List<string>();
    }
}
