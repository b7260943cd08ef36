/*
 * Holds a Dot11PSKSet for the onvif ver10 schema: key bytes exchanged as hex text, a passphrase
 * string, an extension object and open attributes. WriteXmlContent emits Key, Passphrase and
 * Extension in Order sequence. ReadXmlElement sets the matching field and returns false for any
 * other child or a namespace mismatch, since the type has no Any element array. EndXmlRead trims
 * only the attribute array, the one array that Append fills here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11PSKSet in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11PSKSet", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11PSKSet : XmlContract
    {
        /// <summary>
        /// Kept as raw bytes and converted with ToHexString and FromHexString, two hex digits per
        /// byte.
        /// </summary>
        private byte[] keyField;
        /// <summary>
        /// Read and written as plain element text with no conversion.
        /// </summary>
        private string passphraseField;
        /// <summary>
        /// Created through a factory lambda when an Extension element is read.
        /// </summary>
        private Dot11PSKSetExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public byte[] Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        [XmlElement(Order = 1)]
        public string Passphrase
        {
            get { return this.passphraseField; }
            set { this.passphraseField = value; }
        }

        [XmlElement(Order = 2)]
        public Dot11PSKSetExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Dot11PSKSet";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended to anyAttrField, so this always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// No WriteAny call follows Extension, because this type holds no element array to write.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Key", writer.ToHexString(this.keyField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Passphrase", this.passphraseField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "Dot11PSKSetExtension");
        }

        /// <summary>
        /// Each case compares the namespace before reading. A mismatch breaks out to return false
        /// without touching any field.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Key":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.keyField = reader.FromHexString(reader.ReadElementText());
                    return true;
                case "Passphrase":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.passphraseField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new Dot11PSKSetExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
