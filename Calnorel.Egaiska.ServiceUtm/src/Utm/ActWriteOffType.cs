namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;


    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff")]
    public class ActWriteOffType
    {
        private string _identity;
        private ActWriteOffTypeHeader _header;
        private List<ActWriteOffPositionType> _content;
        private static XmlSerializer _serializer;

        public ActWriteOffType()
        {
            _content = new List<ActWriteOffPositionType>();
            _header = new ActWriteOffTypeHeader();
        }

        public string Identity
        {
            get => _identity;
            set => _identity = value;
        }

        public ActWriteOffTypeHeader Header
        {
            get => _header;
            set => _header = value;
        }

        [XmlArrayItemAttribute("Position", IsNullable = false)]
        public List<ActWriteOffPositionType> Content
        {
            get => _content;
            set => _content = value;
        }

        private static XmlSerializer SerializerXML
        {
            get
            {
                if (_serializer == null)
                    _serializer = new XmlSerializerFactory().CreateSerializer(typeof(ActWriteOffType));
                return _serializer;
            }
        }

        #region XmlSerializer Implementations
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
        public static bool Deserialize(string input, out ActWriteOffType obj, out Exception exception)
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

        public static bool Deserialize(string input, out ActWriteOffType obj)
        {
            Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }

        public static ActWriteOffType Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (ActWriteOffType)SerializerXML.Deserialize(XmlReader.Create(sr));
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
        public static ActWriteOffType Deserialize(Stream s)
        {
            return (ActWriteOffType)SerializerXML.Deserialize(s);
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
        public static bool LoadFromFile(string fileName, out ActWriteOffType obj, out Exception exception)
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

        public static bool LoadFromFile(string fileName, out ActWriteOffType obj)
        {
            Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static ActWriteOffType LoadFromFile(string fileName)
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
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/ActWriteOff")]
    public class ActWriteOffTypeHeader
    {
        private bool _shouldSerializeTypeWriteOff;
        private bool _shouldSerializeActDate;
        private string _actNumber;
        private DateTime _actDate;
        private TypeWriteOff _typeWriteOff;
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

        public TypeWriteOff TypeWriteOff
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
                    _serializer = new XmlSerializerFactory().CreateSerializer(typeof(ActWriteOffTypeHeader));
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

            return _typeWriteOff != default(TypeWriteOff);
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
        public static bool Deserialize(string input, out ActWriteOffTypeHeader obj, out Exception exception)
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

        public static bool Deserialize(string input, out ActWriteOffTypeHeader obj)
        {
            Exception exception = null;
            return Deserialize(input, out obj, out exception);
        }

        public static ActWriteOffTypeHeader Deserialize(string input)
        {
            StringReader sr = null;
            try
            {
                sr = new StringReader(input);
                return (ActWriteOffTypeHeader)SerializerXML.Deserialize(XmlReader.Create(sr));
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
        public static ActWriteOffTypeHeader Deserialize(Stream s)
        {
            return (ActWriteOffTypeHeader)SerializerXML.Deserialize(s);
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
        public static bool LoadFromFile(string fileName, out ActWriteOffTypeHeader obj, out Exception exception)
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

        public static bool LoadFromFile(string fileName, out ActWriteOffTypeHeader obj)
        {
            Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static ActWriteOffTypeHeader LoadFromFile(string fileName)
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
