/*
 * Maps the registration of a v1 waybill, which gives the waybill's WBRegId and a Form B
 * registration id for each position. It also holds the header and position classes of the
 * TTNInformF2Reg registration used by later versions. The v1 class dispatches itself through
 * Dispatcher, compares itself with another registration in SameAs, and looks up a position's
 * InformBRegId by its Identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Services;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Registration of a v1 waybill in EGAIS (TTNInformBReg): its WBRegId and the Form B of
    /// each position.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNInformBReg")]
    public class WayBillInformBRegType : DocumentsDocumentBase, IWayBillInformBRegType
    {
        public WayBillInformBRegTypeHeader Header { get; set; }

        [XmlArrayItem("Position", IsNullable = false)]
        public List<InformBPositionType> Content { get; set; } = new List<InformBPositionType>();

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        /// <summary>
        /// SameAs compares the header's Identity, WBRegId, WBNUMBER and shipper ClientRegId, then
        /// the positions once the counts match. Positions are paired by index and each pair is
        /// checked by Identity and InformBRegId. A doc of another type throws at the cast.
        /// </summary>
        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var wbr = (WayBillInformBRegType)doc;
            return SameBase(wbr)
                   && EqualsOrEmpty(Header?.Identity, wbr.Header?.Identity)
                   && EqualsOrEmpty(Header?.WBRegId, wbr.Header?.WBRegId)
                   && EqualsOrEmpty(Header?.WBNUMBER, wbr.Header?.WBNUMBER)
                   && EqualsOrEmpty(Header?.Shipper?.ClientRegId, wbr.Header?.Shipper?.ClientRegId)
                   && Content.Count == wbr.Content.Count
                   && Content.Zip(wbr.Content, (lp, p) =>
                       EqualsOrEmpty(lp.Identity, p.Identity) && EqualsOrEmpty(lp.InformBRegId, p.InformBRegId)).All(x => x);
        }

        /// <summary>
        /// Searches positions in list order with ordinal string equality and returns the first
        /// match's InformBRegId. With two positions of Identity "1" the first wins, and with no
        /// match, including an empty Content, the result is null.
        /// </summary>
        public string GetInformBRegIdByIdentity(string identity) =>
            Content.FirstOrDefault(x => x.Identity == identity)?.InformBRegId;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TTNInformBReg")]
    public class WayBillInformBRegTypeHeader
    {
        public string Identity { get; set; }

        public string WBRegId { get; set; }

        public string WBNUMBER { get; set; }

        public OrgInfo Shipper { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNInformBReg")]
    public class InformBPositionType
    {
        public string Identity { get; set; }

        public string InformBRegId { get; set; }
    }

    /// <summary>
    /// Header and position of the registration of a v2 to v4 waybill (TTNInformF2Reg).
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/TTNInformF2Reg")]
    public class WayBillInformF2RegTypeHeader
    {
        public string Identity { get; set; }

        public string WBRegId { get; set; }

        public string EGAISFixNumber { get; set; }

        /// <summary>
        /// DataType date keeps only the date part of the fix date in the XML; the waybill and
        /// bottling dates below work the same way.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime EGAISFixDate { get; set; }

        public string WBNUMBER { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime WBDate { get; set; }

        public OrgInfo_v2 Shipper { get; set; }

        public OrgInfo_v2 Consignee { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/TTNInformF2Reg")]
    public class InformF2PositionType
    {
        public string Identity { get; set; }

        public string InformF2RegId { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime BottlingDate { get; set; }
    }
}
