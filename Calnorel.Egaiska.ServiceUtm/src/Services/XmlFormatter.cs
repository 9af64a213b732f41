using System.IO;
using System.Text;
using System.Xml;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    class XmlFormatter
    {
        /// <summary>
        /// Returns the XML re-indented, null for null, empty or whitespace input, and an empty
        /// string when the text does not parse.
        /// </summary>
        public static string Format(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml)) return null;

            string formatted = string.Empty;

            var mStream = new MemoryStream();
            // Encoding.Unicode makes the writer emit UTF-16, and the StreamReader below detects
            // that from the byte order mark.
            var writer = new XmlTextWriter(mStream, Encoding.Unicode);
            var document = new XmlDocument();

            try
            {
                // Load the XmlDocument with the XML.
                document.LoadXml(xml);

                writer.Formatting = Formatting.Indented;

                // Write the XML into a formatting XmlTextWriter

                document.WriteContentTo(writer);
                // Both flushes must come before the rewind, or buffered output would be missing
                // from what is read back.
                writer.Flush();
                mStream.Flush();

                // Have to rewind the MemoryStream in order to read
                // its contents.
                mStream.Position = 0;

                // Read MemoryStream contents into a StreamReader.
                var sReader = new StreamReader(mStream);

                // Extract the text from the StreamReader.
                formatted = sReader.ReadToEnd();
            }
            catch (XmlException)
            {
            }

            // Reached after parse failures too, since only XmlException is caught; other
            // exceptions skip these closes. The writer is closed first, as its last flush still
            // writes to the stream.
            writer.Close();
            mStream.Close();

            return formatted;
        }
    }
}
