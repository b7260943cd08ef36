/*
 * Maps an ONVIF network host to and from XML in the ONVIF schema namespace by overriding
 * XmlContract's read and write hooks. A host is given by a type plus an IPv4 address, an IPv6
 * address or a DNS name. The writer emits the child elements in the same sequence as the Order
 * values on the properties. The reader's switch fills the matching field for each child element
 * and returns false for anything it does not recognise. Foreign attributes are passed to Append
 * one at a time as they are read and trimmed once in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkHost in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkHost", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkHost : XmlContract
    {
        /// <summary>
        /// This field is not nullable and has no Specified flag. A host read from XML without a
        /// Type element therefore keeps the enum default, IPv4, and WriteXmlContent always emits a
        /// Type element for it.
        /// </summary>
        private NetworkHostType typeField;
        /// <summary>
        /// The three address strings are stored exactly as read. Nothing here checks that the text
        /// matches the host type, so a DNS-typed host can still carry an IPv4Address string.
        /// </summary>
        private string iPv4AddressField;
        private string iPv6AddressField;
        private string dNSnameField;
        private NetworkHostExtension extensionField;
        /// <summary>
        /// Holds attributes from other namespaces so they can be written back. The field starts
        /// null.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public NetworkHostType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public string IPv4Address
        {
            get { return this.iPv4AddressField; }
            set { this.iPv4AddressField = value; }
        }

        [XmlElement(Order = 2)]
        public string IPv6Address
        {
            get { return this.iPv6AddressField; }
            set { this.iPv6AddressField = value; }
        }

        [XmlElement(Order = 3)]
        public string DNSname
        {
            get { return this.dNSnameField; }
            set { this.dNSnameField = value; }
        }

        [XmlElement(Order = 4)]
        public NetworkHostExtension Extension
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

        protected override string XmlTypeName => "NetworkHost";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Accepts every attribute it is given, so it always returns true. Each attribute is handed
        /// to Append on anyAttrField.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv4Address", this.iPv4AddressField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv6Address", this.iPv6AddressField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DNSname", this.dNSnameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkHostExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each known child is accepted only in the ONVIF schema namespace. A known local name
            // in any other namespace breaks out of the switch and reaches the same false return as
            // an unknown name. If a child appears twice, the second one overwrites the first, so
            // the last value wins.
            switch (reader.LocalName)
            {
                case "Type":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.typeField = EnumXml.ParseNetworkHostType(reader.ReadElementText());
                    return true;
                case "IPv4Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv4AddressField = reader.ReadElementText();
                    return true;
                case "IPv6Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv6AddressField = reader.ReadElementText();
                    return true;
                case "DNSname":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dNSnameField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkHostExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs once reading has finished, which is why the attribute array built up through Append
        /// gets its single Trim call here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
