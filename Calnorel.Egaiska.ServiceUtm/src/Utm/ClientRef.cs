/*
 * Models organisation records from the ClientRef schemas for XmlSerializer: a flat v1
 * organisation, and v2 wrappers whose single Item holds one UL, FL, FO or TS shape, chosen by
 * element name. Each v2 shape implements IOrgType's getters, so OrgInfo_v2 and OrgInfoRus_v2
 * expose the same details (names, registry id, INN, KPP, address) whatever the shape. Shapes
 * without a KPP or INN return null, TS returns TSNUM as its INN, and foreign-style addresses are
 * converted to the Russian address type with no region code.
 */
using System;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Organisation of the v1 schemas (ClientRef).
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef")]
    public class OrgInfo
    {
        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public string INN { get; set; }

        public string KPP { get; set; }

        /// <summary>
        /// The element is named address in lower case, because the serializer takes the property
        /// name as it stands.
        /// </summary>
        public OrgAddressType address { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef")]
    public class OrgAddressType
    {
        public string Country { get; set; }

        public string RegionCode { get; set; }

        public string description { get; set; }
    }

    /// <summary>
    /// Organisation of any kind (UL, FL, FO, TS); its details are read through IOrgInfo.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgInfo_v2 : IOrgInfo
    {
        /// <summary>
        /// On read, the element name picks the class; on write, the runtime type picks the element
        /// name.
        /// </summary>
        [XmlElement("FL", typeof(FLType))]
        [XmlElement("FO", typeof(FOType))]
        [XmlElement("TS", typeof(TSType))]
        [XmlElement("UL", typeof(ULType))]
        public object Item { get; set; }

        /// <summary>
        /// A plain cast. A null Item gives null, so every getter below returns null, but a non-null
        /// object that is not an IOrgType throws InvalidCastException on each read.
        /// </summary>
        private IOrgType Org => (IOrgType)Item;
        public string ShortName => Org?.GetShortName();
        public string FullName => Org?.GetFullName();
        public string ClientRegId => Org?.GetClientRegId();
        public string INN => Org?.GetINN();
        public string KPP => Org?.GetKPP();
        public OrgAddressTypeULFL Address => Org?.GetAddress();
        /// <summary>
        /// Runtime type of the held shape, e.g. typeof(FLType), so callers can tell which kind was
        /// read; null when Item is null.
        /// </summary>
        public Type Type => Item?.GetType();
    }

    /// <summary>
    /// Russian organisation (UL or FL); its details are read through IOrgInfo.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgInfoRus_v2 : IOrgInfo
    {
        /// <summary>
        /// Only UL and FL elements map to Item here, so the getters work the same way as in
        /// OrgInfo_v2 but over Russian shapes.
        /// </summary>
        [XmlElement("FL", typeof(FLType))]
        [XmlElement("UL", typeof(ULType))]
        public object Item { get; set; }

        private IOrgType Org => (IOrgType)Item;
        public string ShortName => Org?.GetShortName();
        public string FullName => Org?.GetFullName();
        public string ClientRegId => Org?.GetClientRegId();
        public string INN => Org?.GetINN();
        public string KPP => Org?.GetKPP();
        public OrgAddressTypeULFL Address => Org?.GetAddress();
        public Type Type => Item?.GetType();
    }

    /// <summary>
    /// Organisation as the EGAIS replies describe it.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgInfoReply_v2
    {
        /// <summary>
        /// FL, TS and UL use reply shapes, while FO uses the same FOType as the other wrappers.
        /// This class exposes only the raw Item and no IOrgInfo getters, so callers must cast it
        /// themselves.
        /// </summary>
        [XmlElement("FL", typeof(FLReplyType))]
        [XmlElement("FO", typeof(FOType))]
        [XmlElement("TS", typeof(TSReplyType))]
        [XmlElement("UL", typeof(ULReplyType))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class ULType : IOrgType
    {
        public string INN { get; set; }

        public string KPP { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public OrgAddressTypeULFL address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => INN;
        public string GetKPP() => KPP;
        public OrgAddressTypeULFL GetAddress() => address;
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class FLType : IOrgType
    {
        public string INN { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public OrgAddressTypeULFL address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => INN;
        /// <summary>
        /// The FL shape has no KPP element, so a person read through a wrapper always reports KPP
        /// as null.
        /// </summary>
        public string GetKPP() => null;
        public OrgAddressTypeULFL GetAddress() => address;
    }

    /// <summary>
    /// Foreign organisation; it has neither INN nor KPP.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class FOType : IOrgType
    {
        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        /// <summary>
        /// Foreign-style address: it has no region code.
        /// </summary>
        public OrgAddressTypeFOTS address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => null;
        public string GetKPP() => null;
        /// <summary>
        /// The address is converted so that every shape returns one address type. Country and
        /// description are copied, RegionCode stays null, and a missing address stays null.
        /// </summary>
        public OrgAddressTypeULFL GetAddress() => address?.ToULFL();
    }

    /// <summary>
    /// Customs-union organisation; its TSNUM stands in for the INN.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class TSType : IOrgType
    {
        public string TSNUM { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public OrgAddressTypeFOTS address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        /// <summary>
        /// TSNUM is returned where an INN is asked for, so through the wrappers a TS record's INN
        /// reads as its TSNUM.
        /// </summary>
        public string GetINN() => TSNUM;
        public string GetKPP() => null;
        public OrgAddressTypeULFL GetAddress() => address?.ToULFL();
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class ULReplyType : IOrgType
    {
        public string INN { get; set; }

        public string KPP { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        /// <summary>
        /// OrgAddressTypeULFLReply derives from OrgAddressTypeULFL, so GetAddress can return it
        /// directly with no conversion.
        /// </summary>
        public OrgAddressTypeULFLReply address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => INN;
        public string GetKPP() => KPP;
        public OrgAddressTypeULFL GetAddress() => address;
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class FLReplyType : IOrgType
    {
        public string INN { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public OrgAddressTypeULFLReply address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => INN;
        /// <summary>
        /// As with FLType, a person has no KPP, so null is returned.
        /// </summary>
        public string GetKPP() => null;
        public OrgAddressTypeULFL GetAddress() => address;
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class TSReplyType : IOrgType
    {
        public string TSNUM { get; set; }

        public string ClientRegId { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        /// <summary>
        /// Unlike UL and FL replies, TS replies keep the foreign address shape, so GetAddress must
        /// convert it.
        /// </summary>
        public OrgAddressTypeFOTS address { get; set; }

        public string GetShortName() => ShortName;
        public string GetFullName() => FullName;
        public string GetClientRegId() => ClientRegId;
        public string GetINN() => TSNUM;
        public string GetKPP() => null;
        /// <summary>
        /// The address is converted the same way as in TSType: the region code is null, and a null
        /// address stays null.
        /// </summary>
        public OrgAddressTypeULFL GetAddress() => address?.ToULFL();
    }

    /// <summary>
    /// The shared address type that every IOrgType.GetAddress returns.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgAddressTypeULFL
    {
        public string Country { get; set; }

        public string RegionCode { get; set; }

        public string description { get; set; }
    }

    /// <summary>
    /// The address of a reply, read like the address of a Russian organisation.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgAddressTypeULFLReply : OrgAddressTypeULFL
    {
    }

    /// <summary>
    /// Address of FO and TS records: only a country and a free-text description.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ClientRef_v2")]
    public class OrgAddressTypeFOTS
    {
        public string Country { get; set; }

        public string description { get; set; }

        /// <summary>
        /// Copies the two fields into a new OrgAddressTypeULFL and leaves RegionCode null. Each
        /// call builds a fresh object, so changes to the result do not reach this address.
        /// </summary>
        internal OrgAddressTypeULFL ToULFL() => new OrgAddressTypeULFL { Country = Country, description = description };
    }
}
