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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fsrar.ru/WEGAIS/TTNSingle")]
    public class WayBillType : DocumentsDocumentBase, IWayBillType
    {

        private string _identity;

        private WayBillTypeHeader _header;

        private List<PositionType> _content;

        public TransportType Transport => Header.Transport;

        public string ShipperClientRegId => Header.Shipper.ClientRegId;

        public string ShipperAddress => Header.Shipper.address?.description;

        public override bool Dispatch() => Dispatcher.Dispatch(this);
        public override bool IsAlreadyLoaded() => Dispatcher.IsAlreadyLoaded(this);

        public override bool SameAs(DocumentsDocumentBase doc)
        {
            var wb = (WayBillType)doc;

            return SameBase(wb)
                    && EqualsOrEmpty(Identity, wb.Identity)
                    && SameHeader(wb.Header)
                    && SameContent(wb.Content);
        }

        private bool SameContent(IReadOnlyList<PositionType> content)
        {
            return Content.Count == content.Count && !Content.Where((t, i) => !SamePosition(t, content[i])).Any();
        }

        private static bool SamePosition(PositionType lp, PositionType p)  =>
            EqualsOrEmpty(lp.Identity, p.Identity)
            && EqualsOrEmpty(lp.InformA?.RegId, p.InformA?.RegId) 
            && EqualsOrEmpty(lp.InformB?.InformBItem?.BRegId, p.InformB?.InformBItem?.BRegId)
            && lp.Price == p.Price
            && lp.Quantity == p.Quantity
            && EqualsOrEmpty(lp.Product?.AlcCode, p.Product?.AlcCode) 
            && EqualsOrEmpty(lp.Product?.Producer?.ClientRegId, p.Product?.Producer?.ClientRegId);

        private bool SameHeader(WayBillTypeHeader head)
        {
            return EqualsOrEmpty(head.NUMBER, Header.NUMBER)
                && EqualsOrEmpty(head.Consignee?.ClientRegId, Header.Consignee?.ClientRegId) 
                && head.Date == Header.Date
                && EqualsOrEmpty(head.Shipper?.ClientRegId, Header.Shipper?.ClientRegId) 
                && head.ShippingDate == Header.ShippingDate
                && EqualsOrEmpty(head.Supplier?.ClientRegId, Header.Supplier?.ClientRegId)
                && head.Type == Header.Type;
        }
        public WayBillType()
        {
            _content = new List<PositionType>();
            _header = new WayBillTypeHeader();
        }

        public string Identity
        {
            get
            {
                return _identity;
            }
            set
            {
                _identity = value;
            }
        }

        public WayBillTypeHeader Header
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
        public List<PositionType> Content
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
        private static System.Xml.Serialization.XmlSerializer SerializerXML => _serializer ?? (_serializer = new System.Xml.Serialization.XmlSerializerFactory().CreateSerializer(typeof(WayBillType)));

        public virtual bool ShouldSerializeContent()
        {
            return Content != null && Content.Count > 0;
        }

        public virtual bool ShouldSerializeHeader()
        {
            return _header != null;
        }

        public virtual bool ShouldSerializeIdentity()
        {
            return !string.IsNullOrEmpty(Identity);
        }

        /// <summary>
        /// Serializes current WayBillType object into an XML document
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
        /// Deserializes workflow markup into an WayBillType object
        /// </summary>
        /// <param name="input">string workflow markup to deserialize</param>
        /// <param name="obj">Output WayBillType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this WayBillType is valid; otherwise, false</returns>
        public static bool Deserialize(string input, out WayBillType obj, out Exception exception)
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

        public static bool Deserialize(string input, out WayBillType obj)
        {
            return Deserialize(input, out obj, out _);
        }

        public static WayBillType Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (WayBillType)SerializerXML.Deserialize(XmlReader.Create(sr));
            }
            finally
            {
                sr?.Dispose();
            }
        }

        public static WayBillType Deserialize(Stream s) => (WayBillType)SerializerXML.Deserialize(s);

        /// <summary>
        /// Serializes current WayBillType object into file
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
        /// Deserializes xml markup from file into an WayBillType object
        /// </summary>
        /// <param name="fileName">string xml file to load and deserialize</param>
        /// <param name="obj">Output WayBillType object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this WayBillType is valid; otherwise, false</returns>
        public static bool LoadFromFile(string fileName, out WayBillType obj, out Exception exception)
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

        public static bool LoadFromFile(string fileName, out WayBillType obj)
        {
            return LoadFromFile(fileName, out obj, out _);
        }

        public static WayBillType LoadFromFile(string fileName)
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
