/*
 * Holds an IPv6 address string with its prefix length and maps both to and from XML in the ONVIF
 * schema namespace through the XmlContract overrides. WriteXmlContent emits Address and then
 * PrefixLength as child elements, and ReadXmlElement fills the two fields back from the matching
 * children.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PrefixedIPv6Address in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PrefixedIPv6Address", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PrefixedIPv6Address : XmlContract
    {
        private string addressField;
        private int prefixLengthField;

        [XmlElement(Order = 0)]
        public string Address
        {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        [XmlElement(Order = 1)]
        public int PrefixLength
        {
            get { return this.prefixLengthField; }
            set { this.prefixLengthField = value; }
        }

        protected override string XmlTypeName => "PrefixedIPv6Address";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Address is written as its string, and the int prefix length, say 64, is turned into
        /// element text by writer.ToXml. The two calls run in the same sequence as the Order values
        /// 0 and 1.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Address", this.addressField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "PrefixLength", writer.ToXml(this.prefixLengthField));
        }

        /// <summary>
        /// Returns true only for Address or PrefixLength in the ONVIF schema namespace. A child
        /// with one of those names in any other namespace breaks out of the switch and, like an
        /// unknown name, yields false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.addressField = reader.ReadElementText();
                    return true;
                case "PrefixLength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is parsed back into an int with reader.ToInt32, mirroring
                    // the writer.ToXml call on the write side.
                    this.prefixLengthField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
