using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Calnorel.Egaiska.ServiceUtm.Services;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fsrar.ru/WEGAIS/TTNInformF2Reg")]
    public class WayBillInformF2RegType : DocumentsDocumentBase, IWayBillInformBRegType
    {

        private WayBillInformF2RegTypeHeader _header;

        private List<InformF2PositionType> _content;

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var wb = (WayBillInformF2RegType)doc;

            return SameBase(wb)
                    && SameHeader(wb.Header)
                    && SameContent(wb.Content);
        }

        private bool SameContent(IReadOnlyList<InformF2PositionType> content)
        {
            return Content.Count == content.Count && !Content.Where((t, i) => !SamePosition(t, content[i])).Any();
        }

        private bool SamePosition(InformF2PositionType lp, InformF2PositionType p)  =>
            EqualsOrEmpty(lp.Identity, p.Identity)
            && EqualsOrEmpty(lp.InformF2RegId, p.InformF2RegId);

        private bool SameHeader(WayBillInformF2RegTypeHeader head)
        {
            return EqualsOrEmpty(head.Identity, Header.Identity)
                && head.EGAISFixDate == Header.EGAISFixDate 
                && EqualsOrEmpty(head.EGAISFixNumber, Header.EGAISFixNumber)
                && head.WBDate == Header.WBDate
                && EqualsOrEmpty(head.WBNUMBER, Header.WBNUMBER) 
                && EqualsOrEmpty(head.WBRegId, Header.WBRegId)
                && EqualsOrEmpty(head.Consignee?.ClientRegId, Header.Consignee?.ClientRegId == null ? default(string) : Header.Consignee.ClientRegId)
                && EqualsOrEmpty(head.Shipper?.ClientRegId, Header.Shipper?.ClientRegId == null ? default(string) : Header.Shipper.ClientRegId);
        }

        public string GetInformBRegIdByIdentity(string identity)
        {
            string result = "";
            if (Content.Any(x => x.Identity == identity))
            {
                result = Content.FirstOrDefault(x => x.Identity == identity)?.InformF2RegId;
            }
            return result;
        }

        public WayBillInformF2RegType()
        {
            _content = new List<InformF2PositionType>();
            _header = new WayBillInformF2RegTypeHeader();
        }

        public WayBillInformF2RegTypeHeader Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Position", IsNullable = false)]
        public List<InformF2PositionType> Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }

        #region XML I/O
        private static System.Xml.Serialization.XmlSerializer _serializer;
        private static System.Xml.Serialization.XmlSerializer SerializerXML => _serializer ?? (_serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(WayBillInformF2RegType)));

        public virtual bool ShouldSerializeContent()
        {
            return Content != null && Content.Count > 0;
        }

        public virtual bool ShouldSerializeHeader()
        {
            return _header != null;
        }

        /// <summary>
        /// Serializes current WayBillInformF2RegType object into an XML document
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Serialize()
        {
            StreamReader streamReader = null;
            MemoryStream streamWriter = null;
            try
            {
                streamWriter = new MemoryStream();
                //стандартная сериализация убирает строку <?xml version="1.0" encoding="UTF-8"?> и требует на сервере версию.
                var xmlWriterSettings = new System.Xml.XmlWriterSettings();
                XmlWriter xmlWriter = System.Xml.XmlWriter.Create(streamWriter, xmlWriterSettings);
                SerializerXML.Serialize(xmlWriter, this);
                streamWriter.Seek(0, SeekOrigin.Begin);
                streamReader = new StreamReader(streamWriter);
                return streamReader.ReadToEnd();
            }
            finally
            {
                streamReader?.Dispose();
                streamWriter?.Dispose();
            }
        }

        /// <summary>
        /// Deserializes workflow markup into an WayBillInformF2RegType object
        /// </summary>
        /// <param name="input">string workflow markup to deserialize</param>
        /// <param name="obj">Output WayBillInformF2RegType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this WayBillInformF2RegType is valid; otherwise, false</returns>
        public static bool Deserialize(string input, out WayBillInformF2RegType obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = Deserialize(input);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string input, out WayBillInformF2RegType obj)
        {
            return Deserialize(input, out obj, out _);
        }

        public static WayBillInformF2RegType Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (WayBillInformF2RegType)SerializerXML.Deserialize(XmlReader.Create(sr));
            }
            finally
            {
                sr?.Dispose();
            }
        }

        public static WayBillInformF2RegType Deserialize(Stream s) => (WayBillInformF2RegType)SerializerXML.Deserialize(s);

        /// <summary>
        /// Serializes current WayBillInformF2RegType object into file
        /// </summary>
        /// <param name="fileName">full path of outupt xml file</param>
        /// <param name="exception">output Exception value if failed</param>
        /// <returns>true if can serialize and save into file; otherwise, false</returns>
        public virtual bool SaveToFile(string fileName, out Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName)
        {
            StreamWriter sw = null;
            try
            {
                var xmlString = Serialize();
                var xmlFile = new FileInfo(fileName);
                sw = xmlFile.CreateText();
                sw.WriteLine(xmlString);
                sw.Close();
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// Deserializes xml markup from file into an WayBillInformF2RegType object
        /// </summary>
        /// <param name="fileName">string xml file to load and deserialize</param>
        /// <param name="obj">Output WayBillInformF2RegType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this WayBillInformF2RegType is valid; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out WayBillInformF2RegType obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out WayBillInformF2RegType obj)
        {
            return LoadFromFile(fileName, out obj, out _);
        }

        public static WayBillInformF2RegType LoadFromFile(string fileName)
        {
            FileStream file = null;
            StreamReader sr = null;
            try
            {
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(file);
                var xmlString = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return Deserialize(xmlString);
            }
            finally
            {
                if (file != null)
                {
                    file.Dispose();
                }
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }
        #endregion
    }
}
