using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// The EGAIS envelope: the owner's FSRAR id and one document body. UtmDocId and ReplyId are
    /// set from the UTM's list after reading and are not part of the XML.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01")]
    [XmlRoot(Namespace = "http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01", IsNullable = false)]
    public class Documents
    {
        private const string Egais = "http://fsrar.ru/WEGAIS/";

        // Customary prefix of each EGAIS namespace. A document declares only the namespaces it
        // uses, so one prefix serves the v1 and the later schemas alike (oref, pref, wb, wa).
        private static readonly string[] Prefixes =
        {
            "ns WB_DOC_SINGLE_01", "ce CommonV3", "oref ClientRef", "oref ClientRef_v2", "pref ProductRef",
            "pref ProductRef_v2", "qp QueryParameters", "wb TTNSingle", "wb TTNSingle_v2", "wb TTNSingle_v3",
            "wb TTNSingle_v4", "wa ActTTNSingle", "wa ActTTNSingle_v2", "wa ActTTNSingle_v3", "wa ActTTNSingle_v4",
            "wbr TTNInformBReg", "wbr TTNInformF2Reg", "tc Ticket", "wt ConfirmTicket", "wrc ConfirmRepealWB",
            "qp RequestRepealWB", "ttn ReplyNoAnswerTTN", "wbv InfoVersionTTN", "rap ReplyAP", "rap ReplyAP_v2",
            "rc ReplyClient_v2", "rst ReplyRests_v2", "rst ReplyRestsShop_v2", "rbc ReplyRestBCode",
            "tts TransferToShop", "tfs TransferFromShop", "awr ActWriteOff_v2", "awr ActWriteOff_v3",
            "awr ActWriteOffShop_v2", "ainp ActChargeOnShop_v2"
        };

        public SenderInfo Owner { get; set; }

        public DocBody Document { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlIgnore]
        public int UtmDocId { get; set; }

        [XmlIgnore]
        public string ReplyId { get; set; }

        public bool Dispatch() => ((DocumentsDocumentBase)Document.Item).Dispatch();

        public bool IsAlreadyLoaded() => ((DocumentsDocumentBase)Document.Item).IsAlreadyLoaded();

        public void SetIdentity(string identity) => ((IActionDocument)Document.Item).SetIdentity(identity);

        public string GetNumber() => ((IActionDocument)Document.Item).GetNumber();

        /// <summary>
        /// Links the body to this envelope, so its importer reads the owner and the UTM ids.
        /// </summary>
        public void Prepare()
        {
            if (Document?.Item is DocumentsDocumentBase body)
                body.ParentDoc = this;
        }

        public string Serialize()
        {
            var draft = Write(this);
            var names = new XmlSerializerNamespaces();
            foreach (var p in Prefixes.Select(x => x.Split(' ')))
                if (draft.Contains("\"" + Egais + p[1] + "\"") && names.ToArray().All(n => n.Name != p[0]))
                    names.Add(p[0], Egais + p[1]);
            return Write(this, names);
        }

        public static Documents Deserialize(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                var doc = (Documents)new XmlSerializer(typeof(Documents)).Deserialize(reader);
                doc.Prepare();
                return doc;
            }
        }

        /// <summary>
        /// Writes the object as a whole XML document with its declaration, which the UTM expects.
        /// </summary>
        internal static string Write(object obj, XmlSerializerNamespaces names = null)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream))
                    new XmlSerializer(obj.GetType()).Serialize(writer, obj, names);
                stream.Position = 0;
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01")]
    public class SenderInfo
    {
        public string FSRAR_ID { get; set; }
    }

    /// <summary>
    /// The document element of the envelope: one body, named by ItemElementName.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01")]
    public class DocBody
    {
        [XmlElement("ActChargeOnShop_v2", typeof(ActChargeOnShopType_v2))]
        [XmlElement("ActWriteOffShop_v2", typeof(ActWriteOffShopType_v2))]
        [XmlElement("ActWriteOff_v2", typeof(ActWriteOffType_v2))]
        [XmlElement("ActWriteOff_v3", typeof(ActWriteOffType_v3))]
        [XmlElement("ConfirmRepealWB", typeof(ConfirmRepealWB))]
        [XmlElement("ConfirmTicket", typeof(ConfirmTicketType))]
        [XmlElement("InfoVersionTTN", typeof(InfoVersionTTN))]
        [XmlElement("QueryAP", typeof(QueryParameters))]
        [XmlElement("QueryAP_v2", typeof(QueryParameters))]
        [XmlElement("QueryClients_v2", typeof(QueryParameters))]
        [XmlElement("QueryNATTN", typeof(QueryParameters))]
        [XmlElement("QueryResendDoc", typeof(QueryParameters))]
        [XmlElement("QueryRestBCode", typeof(QueryParameters))]
        [XmlElement("QueryRestsShop_v2", typeof(QueryParameters))]
        [XmlElement("QueryRests_v2", typeof(QueryParameters))]
        [XmlElement("ReplyAP", typeof(ReplyAP))]
        [XmlElement("ReplyAP_v2", typeof(ReplyAP_v2))]
        [XmlElement("ReplyClient_v2", typeof(ReplyClient_v2))]
        [XmlElement("ReplyNoAnswerTTN", typeof(NoAnswerTTN))]
        [XmlElement("ReplyRestBCode", typeof(ReplyRestBCode))]
        [XmlElement("ReplyRestsShop_v2", typeof(ReplyRestsShop_v2))]
        [XmlElement("ReplyRests_v2", typeof(ReplyRests_v2))]
        [XmlElement("RequestRepealWB", typeof(RequestRepealWB))]
        [XmlElement("TTNInformBReg", typeof(WayBillInformBRegType))]
        [XmlElement("TTNInformF2Reg", typeof(WayBillInformF2RegType))]
        [XmlElement("Ticket", typeof(TicketType))]
        [XmlElement("TransferFromShop", typeof(TransferFromShopType))]
        [XmlElement("TransferToShop", typeof(TransferToShopType))]
        [XmlElement("WayBill", typeof(WayBillType))]
        [XmlElement("WayBillAct", typeof(WayBillActType))]
        [XmlElement("WayBillAct_v2", typeof(WayBillActType_v2))]
        [XmlElement("WayBillAct_v3", typeof(WayBillActType_v3))]
        [XmlElement("WayBillAct_v4", typeof(WayBillActType_v4))]
        [XmlElement("WayBill_v2", typeof(WayBillType_v2))]
        [XmlElement("WayBill_v3", typeof(WayBillType_v3))]
        [XmlElement("WayBill_v4", typeof(WayBillType_v4))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>
    /// Base of the document bodies: the envelope a body came in, and the hand-over to the service
    /// that imports it. Bodies without an importer are not dispatched.
    /// </summary>
    [Serializable]
    public abstract class DocumentsDocumentBase : IUtmComparable
    {
        [XmlIgnore, JsonIgnore]
        public Documents ParentDoc { get; set; }

        public virtual bool Dispatch() => false;

        public virtual bool IsAlreadyLoaded() => false;

        public virtual bool SameAs(DocumentsDocumentBase doc) => false;

        /// <summary>
        /// Same UTM document of the same owner.
        /// </summary>
        protected bool SameBase(DocumentsDocumentBase doc) =>
            ParentDoc?.UtmDocId == doc.ParentDoc?.UtmDocId
            && EqualsOrEmpty(ParentDoc?.Owner?.FSRAR_ID, doc.ParentDoc?.Owner?.FSRAR_ID);

        /// <summary>
        /// Null and empty count as the same value.
        /// </summary>
        protected static bool EqualsOrEmpty(string a, string b) => (a ?? "") == (b ?? "");
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/QueryParameters")]
    public class QueryParameters
    {
        [XmlArrayItem("Parameter", IsNullable = false)]
        public List<Parameter> Parameters { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/QueryParameters")]
    public class Parameter
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
