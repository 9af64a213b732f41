/*
 * Maps a retail sale receipt for XmlSerializer. A root Cheque carries the seller and till details
 * as attributes and an ordered mix of Bottle and nopdf items as child elements. Serialize hands
 * the whole object to Documents.Write to produce the XML text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Retail sale receipt posted to the UTM's /xml: marked bottles and unmarked (nopdf) goods.
    /// </summary>
    [Serializable]
    [XmlRoot("Cheque", Namespace = "", IsNullable = false)]
    public class Cheque
    {
        /// <summary>
        /// Holds Bottle and nopdf objects in sale order. The serializer writes each as a Bottle or
        /// nopdf element according to its runtime type, and a value of any other type cannot be
        /// written.
        /// </summary>
        [XmlElement("Bottle", typeof(Bottle))]
        [XmlElement("nopdf", typeof(nopdf))]
        public List<object> Items { get; set; }

        [XmlAttribute]
        public string inn { get; set; }

        [XmlAttribute]
        public string kpp { get; set; }

        [XmlAttribute]
        public string address { get; set; }

        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string kassa { get; set; }

        [XmlAttribute]
        public string shift { get; set; }

        [XmlAttribute]
        public string number { get; set; }

        [XmlAttribute]
        public string datetime { get; set; }

        /// <summary>
        /// The namespaces passed on map only the empty prefix to no namespace; with XmlSerializer
        /// this stops the default xsi and xsd declarations from appearing on the root.
        /// </summary>
        public string Serialize() => Documents.Write(this, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
    }

    [Serializable]
    public class Bottle
    {
        /// <summary>
        /// A decimal, so the serializer writes it in invariant form, e.g. 123.45, whatever the
        /// machine's culture.
        /// </summary>
        [XmlAttribute("price")]
        public decimal Price { get; set; }

        [XmlAttribute("barcode")]
        public string Barcode { get; set; }

        [XmlAttribute("ean")]
        public string EAN { get; set; }
    }

    /// <summary>
    /// Unlike Bottle, every attribute here is a string, so price, volume, alc and count are written
    /// exactly as the caller formatted them.
    /// </summary>
    [Serializable]
    public class nopdf
    {
        [XmlAttribute]
        public string code { get; set; }

        [XmlAttribute]
        public string bname { get; set; }

        [XmlAttribute]
        public string alc { get; set; }

        [XmlAttribute]
        public string volume { get; set; }

        [XmlAttribute]
        public string price { get; set; }

        [XmlAttribute]
        public string ean { get; set; }

        [XmlAttribute]
        public string count { get; set; }

        [XmlAttribute]
        public string alccode { get; set; }
    }
}
