/*
 * Checks that the WayBill_v3 sample round-trips through Documents.Deserialize and Serialize: the
 * parsed object has the expected item type, owner, content count and parent link, and the
 * rewritten XML equals the source after both pass through Plain.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Xunit;

namespace ServiceUtm.Tests
{
    public class DocumentsTests
    {
        [Fact]
        public void WayBillV3ReadsAndWritesBackEqual()
        {
            var xml = File.ReadAllText(Path.Combine("Data", "WayBill_v3.xml"));

            var doc = Documents.Deserialize(xml);
            var wayBill = Assert.IsType<WayBillType_v3>(doc.Document.Item);
            Assert.Equal(ItemChoiceType.WayBill_v3, doc.Document.ItemElementName);
            Assert.Equal("030000434308", doc.Owner.FSRAR_ID);
            Assert.Equal(2, wayBill.Content.Count);
            Assert.Same(doc, wayBill.ParentDoc);

            // Prefixes may differ; names, namespaces, attributes and values may not.
            Assert.True(XNode.DeepEquals(Plain(XElement.Parse(xml)), Plain(XElement.Parse(doc.Serialize()))));
        }

        /// <summary>
        /// Keeps names, non-namespace attributes and trimmed leaf text only, so indentation and
        /// namespace declarations can't break DeepEquals.
        /// </summary>
        private static XElement Plain(XElement e) => new XElement(e.Name,
            e.Attributes().Where(a => !a.IsNamespaceDeclaration),
            e.HasElements ? e.Elements().Select(Plain) : (object)e.Value.Trim());
    }
}
