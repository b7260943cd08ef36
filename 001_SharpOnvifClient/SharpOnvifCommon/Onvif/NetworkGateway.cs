/*
 * Maps the NetworkGateway schema type, which holds two repeatable lists of address strings, one
 * for IPv4 and one for IPv6. Writing emits one text element per string, with all IPv4 entries
 * before all IPv6 ones. Reading appends each matching element's text to the matching array. This
 * class keeps no catch-all arrays and handles no attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkGateway in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkGateway", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkGateway : XmlContract
    {
        /// <summary>
        /// Addresses stay plain strings; this class does no parsing or format check.
        /// </summary>
        private string[] iPv4AddressField;
        private string[] iPv6AddressField;

        [XmlElement("IPv4Address", Order = 0)]
        public string[] IPv4Address
        {
            get { return this.iPv4AddressField; }
            set { this.iPv4AddressField = value; }
        }

        [XmlElement("IPv6Address", Order = 1)]
        public string[] IPv6Address
        {
            get { return this.iPv6AddressField; }
            set { this.iPv6AddressField = value; }
        }

        protected override string XmlTypeName => "NetworkGateway";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no elements, while an array of two addresses writes two
            // IPv4Address elements.
            if (this.iPv4AddressField != null)
            {
                foreach (string item in this.iPv4AddressField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv4Address", item);
                }
            }
            if (this.iPv6AddressField != null)
            {
                foreach (string item in this.iPv6AddressField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPv6Address", item);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IPv4Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each element adds one string, so the array length equals the number of
                    // IPv4Address elements read.
                    reader.Append(ref this.iPv4AddressField, reader.ReadElementText());
                    return true;
                case "IPv6Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.iPv6AddressField, reader.ReadElementText());
                    return true;
            }
            // Unmatched or wrong-namespace elements are not stored and get false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to both arrays after reading.
            reader.Trim(ref this.iPv4AddressField);
            reader.Trim(ref this.iPv6AddressField);
        }
    }
}
