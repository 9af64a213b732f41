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
	[XmlTypeAttribute(Namespace = "http://fsrar.ru/WEGAIS/RejectionNoticeFSM")]
	public class PositionRejectionNoticeFSMType
	{
		private string _identity;
		private string _rejectionReasonCode;
		private string _rejectionReason;
		private static XmlSerializer _serializer;
		public string Identity { get => _identity; set => _identity = value; }
		public string RejectionReasonCode { get => _rejectionReasonCode; set => _rejectionReasonCode = value; }
		public string RejectionReason { get => _rejectionReason; set => _rejectionReason = value; }
		private static XmlSerializer SerializerXML
		{
			get
			{
				if (_serializer is null)
				{
					_serializer = new XmlSerializerFactory().CreateSerializer(typeof(PositionRejectionNoticeFSMType));
				}

				return _serializer;
			}
		}
		public virtual bool ShouldSerializeIdentity()
		{
			return !string.IsNullOrEmpty(Identity);
		}

		public virtual bool ShouldSerializeRejectionReasonCode()
		{
			return !string.IsNullOrEmpty(RejectionReasonCode);
		}

		public virtual bool ShouldSerializeRejectionReason()
		{
			return !string.IsNullOrEmpty(RejectionReason);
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
		public static bool Deserialize(string input, out PositionRejectionNoticeFSMType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionRejectionNoticeFSMType);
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

		public static bool Deserialize(string input, out PositionRejectionNoticeFSMType obj)
		{
			Exception exception = null;
			return Deserialize(input, out obj, out exception);
		}

		public static PositionRejectionNoticeFSMType Deserialize(string input)
		{
			StringReader sr = null;
 			try
			{
				sr = new StringReader(input);
				var xmlReader = XmlReader.Create(sr);
				return (PositionRejectionNoticeFSMType)SerializerXML.Deserialize(xmlReader);
			}
 			finally
			{
				sr?.Dispose();
			}
		}

		public static PositionRejectionNoticeFSMType Deserialize(Stream s)
		{
			return (PositionRejectionNoticeFSMType)SerializerXML.Deserialize(s);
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
		public static bool LoadFromFile(string fileName, out PositionRejectionNoticeFSMType obj, out Exception exception)
		{
			exception = null;
			obj = default(PositionRejectionNoticeFSMType);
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

		public static bool LoadFromFile(string fileName, out PositionRejectionNoticeFSMType obj)
		{
			Exception exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}

		public static PositionRejectionNoticeFSMType LoadFromFile(string fileName)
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
