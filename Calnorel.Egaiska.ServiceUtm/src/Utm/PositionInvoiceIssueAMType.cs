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
	[XmlTypeAttribute(Namespace = "http://fsrar.ru/WEGAIS/InvoiceIssueAM")]
	public class PositionInvoiceIssueAMType
	{
		private string _identity;
		private string _markType;
		private string _markTypeCode;
		private string _rank;
		private string _start;
		private string _last;
		private string _quantityRange;
		private static XmlSerializer _serializer;
		public string Identity { get => _identity; set => _identity = value; }
		public string MarkType { get => _markType; set => _markType = value; }
		public string MarkTypeCode { get => _markTypeCode; set => _markTypeCode = value; }
		public string Rank { get => _rank; set => _rank = value; }
		public string Start { get => _start; set => _start = value; }
		public string Last { get => _last; set => _last = value; }
		[XmlElementAttribute(DataType = "integer")]
		public string QuantityRange { get => _quantityRange; set => _quantityRange = value; }
		private static XmlSerializer SerializerXML
		{
			get
			{
				if (_serializer is null)
				{
					_serializer = new XmlSerializerFactory().CreateSerializer(typeof(PositionInvoiceIssueAMType));
				}

				return _serializer;
			}
		}
		public virtual bool ShouldSerializeIdentity()
		{
			return !string.IsNullOrEmpty(Identity);
		}

		public virtual bool ShouldSerializeMarkType()
		{
			return !string.IsNullOrEmpty(MarkType);
		}

		public virtual bool ShouldSerializeMarkTypeCode()
		{
			return !string.IsNullOrEmpty(MarkTypeCode);
		}

		public virtual bool ShouldSerializeRank()
		{
			return !string.IsNullOrEmpty(Rank);
		}

		public virtual bool ShouldSerializeStart()
		{
			return !string.IsNullOrEmpty(Start);
		}

		public virtual bool ShouldSerializeLast()
		{
			return !string.IsNullOrEmpty(Last);
		}

		public virtual bool ShouldSerializeQuantityRange()
		{
			return !string.IsNullOrEmpty(QuantityRange);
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
		public static bool Deserialize(string input, out PositionInvoiceIssueAMType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionInvoiceIssueAMType);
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

		public static bool Deserialize(string input, out PositionInvoiceIssueAMType obj)
		{
			Exception exception = null;
			return Deserialize(input, out obj, out exception);
		}

		public static PositionInvoiceIssueAMType Deserialize(string input)
		{
			StringReader sr = null;
 			try
			{
				sr = new StringReader(input);
				var xmlReader = XmlReader.Create(sr);
				return (PositionInvoiceIssueAMType)SerializerXML.Deserialize(xmlReader);
			}
 			finally
			{
				sr?.Dispose();
			}
		}

		public static PositionInvoiceIssueAMType Deserialize(Stream s)
		{
			return (PositionInvoiceIssueAMType)SerializerXML.Deserialize(s);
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
		public static bool LoadFromFile(string fileName, out PositionInvoiceIssueAMType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionInvoiceIssueAMType);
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

		public static bool LoadFromFile(string fileName, out PositionInvoiceIssueAMType obj)
		{
			Exception exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}

		public static PositionInvoiceIssueAMType LoadFromFile(string fileName)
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
