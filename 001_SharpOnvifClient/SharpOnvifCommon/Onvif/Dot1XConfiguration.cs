/*
 * Models an IEEE 802.1X configuration: a token, an identity, an anonymous ID, a numeric EAP
 * method, any number of CA certificate IDs, an optional EAPMethodConfiguration and an extension.
 * WriteXmlContent writes the children in Order sequence and delegates the two nested objects to
 * WriteElement. ReadXmlElement reads them back by local name within the schema namespace and
 * builds nested objects through ReadElementObject factories. Unlike Dot11Status, this class has no
 * element wildcard: unknown children make ReadXmlElement return false, while unknown attributes
 * still go to AnyAttr. EndXmlRead trims the certificate list and the attribute array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot1XConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot1XConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot1XConfiguration : XmlContract
    {
        private string dot1XConfigurationTokenField;
        private string identityField;
        private string anonymousIDField;
        /// <summary>
        /// EAP method held as a plain int. It has no Specified flag, so it is always written, as 0
        /// when never set.
        /// </summary>
        private int eAPMethodField;
        /// <summary>
        /// Repeated element: each entry becomes its own CACertificateID sibling, and null means
        /// none.
        /// </summary>
        private string[] cACertificateIDField;
        /// <summary>
        /// Nested object that stays null unless it is assigned or read. The CA certificate list
        /// above is written before it.
        /// </summary>
        private EAPMethodConfiguration eAPMethodConfigurationField;
        private Dot1XConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Dot1XConfigurationToken
        {
            get { return this.dot1XConfigurationTokenField; }
            set { this.dot1XConfigurationTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string Identity
        {
            get { return this.identityField; }
            set { this.identityField = value; }
        }

        [XmlElement(Order = 2)]
        public string AnonymousID
        {
            get { return this.anonymousIDField; }
            set { this.anonymousIDField = value; }
        }

        [XmlElement(Order = 3)]
        public int EAPMethod
        {
            get { return this.eAPMethodField; }
            set { this.eAPMethodField = value; }
        }

        [XmlElement("CACertificateID", Order = 4)]
        public string[] CACertificateID
        {
            get { return this.cACertificateIDField; }
            set { this.cACertificateIDField = value; }
        }

        [XmlElement(Order = 5)]
        public EAPMethodConfiguration EAPMethodConfiguration
        {
            get { return this.eAPMethodConfigurationField; }
            set { this.eAPMethodConfigurationField = value; }
        }

        [XmlElement(Order = 6)]
        public Dot1XConfigurationExtension Extension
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

        protected override string XmlTypeName => "Dot1XConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each attribute is appended to anyAttrField. None is interpreted.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Dot1XConfigurationToken", this.dot1XConfigurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Identity", this.identityField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AnonymousID", this.anonymousIDField);
            // The int is turned into text through writer.ToXml and comes back through
            // reader.ToInt32 in ReadXmlElement.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "EAPMethod", writer.ToXml(this.eAPMethodField));
            // A null list writes nothing. Example: { "c1", "c2" } yields two CACertificateID
            // elements, in array order.
            if (this.cACertificateIDField != null)
            {
                foreach (string item in this.cACertificateIDField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "CACertificateID", item);
                }
            }
            // The trailing namespace and name passed to WriteElement match the XmlTypeName and
            // XmlTypeNamespace of the nested class, here EAPMethodConfiguration.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EAPMethodConfiguration", this.eAPMethodConfigurationField, "http://www.onvif.org/ver10/schema", "EAPMethodConfiguration");
            // Follows the same pattern for the extension. Its type name,
            // Dot1XConfigurationExtension, differs from the element name Extension.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "Dot1XConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every case checks the namespace after the name. A foreign namespace breaks out to
            // the final return false.
            switch (reader.LocalName)
            {
                case "Dot1XConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dot1XConfigurationTokenField = reader.ReadElementText();
                    return true;
                case "Identity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.identityField = reader.ReadElementText();
                    return true;
                case "AnonymousID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.anonymousIDField = reader.ReadElementText();
                    return true;
                case "EAPMethod":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Parses the element text as an int, pairing with writer.ToXml on write.
                    this.eAPMethodField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "CACertificateID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Called once per CACertificateID element. The array is passed by ref so
                    // Append can add that one ID to it.
                    reader.Append(ref this.cACertificateIDField, reader.ReadElementText());
                    return true;
                case "EAPMethodConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The field is assigned only when this element is present, so an absent
                    // EAPMethodConfiguration leaves it null.
                    this.eAPMethodConfigurationField = reader.ReadElementObject(() => new EAPMethodConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new Dot1XConfigurationExtension());
                    return true;
            }
            // Returned for unmatched names and for known names in a foreign namespace. Nothing is
            // stored for them here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims the certificate list filled by the Append calls, together with the attribute
            // array. Scalar fields need no finishing step.
            reader.Trim(ref this.cACertificateIDField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
