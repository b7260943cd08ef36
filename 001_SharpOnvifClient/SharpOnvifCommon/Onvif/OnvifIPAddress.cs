/*
 * Maps an ONVIF IPAddress, which is an address type plus IPv4 and IPv6 address strings, to and
 * from XML. The Type enum is converted to and from its text form through EnumXml, while both
 * address fields travel as plain element text. Writing follows the Order values Type, IPv4Address,
 * IPv6Address, and reading accepts the three children in any order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPAddress in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPAddress", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifIPAddress : XmlContract
    {
        /// <summary>
        /// Held as an enum rather than text, so reading goes through EnumXml.ParseIPType and
        /// writing through EnumXml.ToXml.
        /// </summary>
        private IPType typeField;
        private string iPv4AddressField;
        private string iPv6AddressField;

        [XmlElement(Order = 0)]
        public IPType Type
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

        protected override string XmlTypeName => "IPAddress";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Type is written every time because the enum field has no unset state; an object that
            // was never given a Type writes the enum's default value.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv4Address", this.iPv4AddressField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv6Address", this.iPv6AddressField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // Each case checks the namespace before taking the element; a matching local
                    // name in a foreign namespace falls through to return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.typeField = EnumXml.ParseIPType(reader.ReadElementText());
                    return true;
                case "IPv4Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Addresses are stored as the raw element text with no parsing or validation
                    // here, so a malformed address string passes through unchanged. A repeated
                    // element overwrites the earlier value.
                    this.iPv4AddressField = reader.ReadElementText();
                    return true;
                case "IPv6Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv6AddressField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
