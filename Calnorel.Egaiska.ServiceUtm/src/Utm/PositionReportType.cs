using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
 
namespace Calnorel.Egaiska.ServiceUtm.Utm
{
	[GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[Serializable()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace = "http://fsrar.ru/WEGAIS/RequestManufacturerFSM")]
	public class PositionReportType
	{
		private string _identity;
		private string _vidAP171fz;
		private string _markType;
		private string _quantity;
		private static XmlSerializer _serializer;
		public string Identity { get => _identity; set => _identity = value; }
		public string VidAP171fz { get => _vidAP171fz; set => _vidAP171fz = value; }
		public string MarkType { get => _markType; set => _markType = value; }
		[XmlElementAttribute(DataType = "integer")]
		public string Quantity { get => _quantity; set => _quantity = value; }
		private static XmlSerializer SerializerXML
		{
			get
			{
				if (_serializer is null)
				{
					_serializer = new XmlSerializerFactory().CreateSerializer(typeof(PositionReportType));
				}

				return _serializer;
			}
		}
		public virtual bool ShouldSerializeIdentity()
		{
			return !string.IsNullOrEmpty(Identity);
		}

		public virtual bool ShouldSerializeVidAP171fz()
		{
			return !string.IsNullOrEmpty(VidAP171fz);
		}

		public virtual bool ShouldSerializeMarkType()
		{
			return !string.IsNullOrEmpty(MarkType);
		}

		public virtual bool ShouldSerializeQuantity()
		{
			return !string.IsNullOrEmpty(Quantity);
		}
						/// <returns>Serialized xml as string</returns>
		public virtual string Serialize()
		{
			StreamReader reader = null;
			MemoryStream stream = null;
			try
			{
				stream = new MemoryStream();
				XmlWriterSettings settings = new XmlWriterSettings();
				var xmlWriter = XmlWriter.Create(stream, settings);
				SerializerXML.Serialize(xmlWriter, this);
				stream.Seek(0, SeekOrigin.Begin);
				reader = new StreamReader(stream);
				return reader.ReadToEnd();
			}
 			finally
			{
				reader?.Dispose();
				stream?.Dispose();
			}
		}

		/// <summary>
		/// Try deserializing
		/// </summary>
		/// <param name="input">input string</param>
		/// <param name="obj">(out) object</param>
		/// <param name="exception">(out) exception</param>
		/// <returns>true if success</returns>
		public static bool Deserialize(string input, out PositionReportType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionReportType);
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

		public static bool Deserialize(string input, out PositionReportType obj)
		{
			Exception exception = null;
			return Deserialize(input, out obj, out exception);
		}

		public static PositionReportType Deserialize(string input)
		{
			StringReader sr = null;
 			try
			{
				sr = new StringReader(input);
				var xmlReader = XmlReader.Create(sr);
				return (PositionReportType)SerializerXML.Deserialize(xmlReader);
			}
 			finally
			{
				sr?.Dispose();
			}
		}

		public static PositionReportType Deserialize(Stream s)
		{
			return (PositionReportType)SerializerXML.Deserialize(s);
		}

	   	/// <summary>
		/// Saves serialized object to file
		/// </summary>
		/// <param name="fileName">File path to be saved</param>
		/// <param name="exception">(out) exception</param>
		/// <returns>True if success</returns>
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
				string xmlString = Serialize();
				FileInfo xmlFile = new FileInfo(fileName);
				sw = xmlFile.CreateText();
				sw.WriteLine(xmlString);
				sw.Close();
			}
			finally
			{
				sw?.Dispose();
			}
		}

		/// <summary>
		/// Load serialized object from file
		/// </summary>
		/// <param name="fileName">Full path of file to be loaded</param>
		/// <param name="exception">(out) exception</param>
		/// <returns>True if success</returns>
		public static bool LoadFromFile(string fileName, out PositionReportType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionReportType);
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

		public static bool LoadFromFile(string fileName, out PositionReportType obj)
		{
			Exception exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}

		public static PositionReportType LoadFromFile(string fileName)
		{
			FileStream file = null;
			StreamReader sr = null;
			try
			{
				file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				sr = new StreamReader(file);
				string xmlString = sr.ReadToEnd();
				sr.Close();
				file.Close();
				return Deserialize(xmlString);
			}
			finally
			{
				file?.Dispose();
				sr?.Dispose();
			}
		}
	}
}
