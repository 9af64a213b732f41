namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;


    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOffShop_v2")]
    public class ActWriteOffShopPositionType
    {
        private bool _shouldSerializeSumSale;
        private bool _shouldSerializeQuantity;
        private string _identity;
        private ProductInfo_v2 _product;
        private decimal _quantity;
        private decimal _sumSale;
        private List<string> _markCodeInfo;
        private static XmlSerializer _serializer;

        public ActWriteOffShopPositionType()
        {
            _markCodeInfo = new List<string>();
            _product = new ProductInfo_v2();
        }

        public string Identity
        {
            get => _identity;
            set => _identity = value;
        }

        public ProductInfo_v2 Product
        {
            get => _product;
            set => _product = value;
        }

        public decimal Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                _shouldSerializeQuantity = true;
            }
        }

        public decimal SumSale
        {
            get => _sumSale;
            set
            {
                _sumSale = value;
                _shouldSerializeSumSale = true;
            }
        }

        [XmlArrayItemAttribute("MarkCode", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<string> MarkCodeInfo
        {
            get => _markCodeInfo;
            set => _markCodeInfo = value;
        }

        private static XmlSerializer SerializerXML
        {
            get
            {
                if (_serializer == null)
                    _serializer = new XmlSerializerFactory().CreateSerializer(typeof(ActWriteOffShopPositionType));
                return _serializer;
            }
        }

        #region XmlSerializer Implementations
        public virtual bool ShouldSerializeMarkCodeInfo()
        {
            return MarkCodeInfo != null && MarkCodeInfo.Count > 0;
        }

        public virtual bool ShouldSerializeQuantity()
        {
            if (_shouldSerializeQuantity)
                return true;

            return _quantity != 0;
        }

        public virtual bool ShouldSerializeSumSale()
        {
            if (_shouldSerializeSumSale)
                return true;

            return _sumSale != 0;
        }

        public virtual bool ShouldSerializeProduct()
        {
            return _product != null;
        }

        public virtual bool ShouldSerializeIdentity()
        {
            return !string.IsNullOrEmpty(Identity);
        }

        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public virtual string Serialize()
        {
            StreamReader sr = null;
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                XmlWriterSettings xws = new XmlWriterSettings();

                XmlWriter xw = XmlWriter.Create(ms, xws);

                SerializerXML.Serialize(xw, this);
                ms.Seek(0, SeekOrigin.Begin);

                sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
            finally
            {
                if (sr != null)
                    sr.Dispose();
                if (ms != null)
                    ms.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static bool Deserialize(string input, out ActWriteOffShopPositionType obj, out Exception exception)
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

        public static bool Deserialize(string input, out ActWriteOffShopPositionType obj)
        {
            Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }

        public static ActWriteOffShopPositionType Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (ActWriteOffShopPositionType)SerializerXML.Deserialize(XmlReader.Create(sr));
            }
            finally
            {
                if (sr != null)
                    sr.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static ActWriteOffShopPositionType Deserialize(Stream s)
        {
            return (ActWriteOffShopPositionType)SerializerXML.Deserialize(s);
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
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


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public virtual void SaveToFile(string fileName)
        {
            StreamWriter sw = null;
            try
            {
                var xml = Serialize();
                var fi = new FileInfo(fileName);
                sw = fi.CreateText();
                sw.WriteLine(xml);
                sw.Close();
            }
            finally
            {
                if (sw != null)
                    sw.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static bool LoadFromFile(string fileName, out ActWriteOffShopPositionType obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out ActWriteOffShopPositionType obj)
        {
            Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static ActWriteOffShopPositionType LoadFromFile(string fileName)
        {
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                var xml = sr.ReadToEnd();

                sr.Close();
                fs.Close();

                return Deserialize(xml);
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
                if (sr != null)
                    sr.Dispose();
            }
        }
        #endregion
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActWriteOffShop_v2")]
    public class ActWriteOffShopType_v2Header
    {
        private bool _shouldSerializeTypeWriteOff;
        private bool _shouldSerializeActDate;
        private string _actNumber;
        private DateTime _actDate;
        private TypeWriteOff1 _typeWriteOff;
        private string _note;
        private static XmlSerializer _serializer;

        public string ActNumber
        {
            get => _actNumber;
            set => _actNumber = value;
        }

        [XmlElementAttribute(DataType = "date")]
        public DateTime ActDate
        {
            get => _actDate;
            set
            {
                _actDate = value;
                _shouldSerializeActDate = true;
            }
        }

        public TypeWriteOff1 TypeWriteOff
        {
            get => _typeWriteOff;
            set
            {
                _typeWriteOff = value;
                _shouldSerializeTypeWriteOff = true;
            }
        }

        public string Note
        {
            get => _note;
            set => _note = value;
        }

        private static XmlSerializer SerializerXML
        {
            get
            {
                if (_serializer == null)
                    _serializer = new XmlSerializerFactory().CreateSerializer(typeof(ActWriteOffShopType_v2Header));
                return _serializer;
            }
        }

        #region XmlSerializer Implementations
        public virtual bool ShouldSerializeActDate()
        {
            if (_shouldSerializeActDate)
                return true;

            return _actDate != default(DateTime);
        }

        public virtual bool ShouldSerializeTypeWriteOff()
        {
            if (_shouldSerializeTypeWriteOff)
                return true;

            return _typeWriteOff != default(TypeWriteOff1);
        }

        public virtual bool ShouldSerializeActNumber()
        {
            return !string.IsNullOrEmpty(ActNumber);
        }

        public virtual bool ShouldSerializeNote()
        {
            return !string.IsNullOrEmpty(Note);
        }

        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public virtual string Serialize()
        {
            StreamReader sr = null;
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                XmlWriterSettings xws = new XmlWriterSettings();
                
                XmlWriter xw = XmlWriter.Create(ms, xws);

                SerializerXML.Serialize(xw, this);
                ms.Seek(0, SeekOrigin.Begin);

                sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
            finally
            {
                if (sr != null)
                    sr.Dispose();
                
                if (ms != null)
                    ms.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static bool Deserialize(string input, out ActWriteOffShopType_v2Header obj, out Exception exception)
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

        public static bool Deserialize(string input, out ActWriteOffShopType_v2Header obj)
        {
            Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }

        public static ActWriteOffShopType_v2Header Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (ActWriteOffShopType_v2Header)SerializerXML.Deserialize(XmlReader.Create(sr));
            }
            finally
            {
                if (sr != null)
                    sr.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static ActWriteOffShopType_v2Header Deserialize(Stream s)
        {
            return (ActWriteOffShopType_v2Header)SerializerXML.Deserialize(s);
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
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


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public virtual void SaveToFile(string fileName)
        {
            StreamWriter sw = null;
            try
            {
                var xml = Serialize();
                var fi = new FileInfo(fileName);
                sw = fi.CreateText();
                sw.WriteLine(xml);
                sw.Close();
            }
            finally
            {
                if (sw != null)
                    sw.Dispose();
            }
        }


        /// <summary> 
        /// Для случаев, когда необходимо обеспечить 
        /// работоспособность XML-сериализации данного класса. 
        /// </summary> 
        public static bool LoadFromFile(string fileName, out ActWriteOffShopType_v2Header obj, out Exception exception)
        {
            exception = null;
            obj = null;
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out ActWriteOffShopType_v2Header obj)
        {
            Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static ActWriteOffShopType_v2Header LoadFromFile(string fileName)
        {
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                var xml = sr.ReadToEnd();

                sr.Close();
                fs.Close();

                return Deserialize(xml);
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
                if (sr != null)
                    sr.Dispose();
            }
        }
        #endregion
    }
}
