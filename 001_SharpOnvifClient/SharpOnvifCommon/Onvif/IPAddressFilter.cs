/*
 * Maps the ONVIF IPAddressFilter schema type, an Allow or Deny rule over lists of prefixed IPv4
 * and IPv6 addresses, to and from XML through the XmlContract overrides. Writing follows the Order
 * sequence of the properties: Type, each IPv4Address, each IPv6Address, then Extension. Address
 * entries are PrefixedIPv4Address and PrefixedIPv6Address objects, which ReadElementObject builds
 * when reading. There is no Any element field, so a child it does not recognise makes
 * ReadXmlElement return false. The address arrays and the attributes grow with Append during
 * reading and are passed to Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPAddressFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPAddressFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPAddressFilter : XmlContract
    {
        /// <summary>
        /// No presence flag here. An unset filter holds the enum default, its first member Allow,
        /// and that value is still written.
        /// </summary>
        private IPAddressFilterType typeField;
        private PrefixedIPv4Address[] iPv4AddressField;
        private PrefixedIPv6Address[] iPv6AddressField;
        private IPAddressFilterExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public IPAddressFilterType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement("IPv4Address", Order = 1)]
        public PrefixedIPv4Address[] IPv4Address
        {
            get { return this.iPv4AddressField; }
            set { this.iPv4AddressField = value; }
        }

        [XmlElement("IPv6Address", Order = 2)]
        public PrefixedIPv6Address[] IPv6Address
        {
            get { return this.iPv6AddressField; }
            set { this.iPv6AddressField = value; }
        }

        [XmlElement(Order = 3)]
        public IPAddressFilterExtension Extension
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

        protected override string XmlTypeName => "IPAddressFilter";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Type is written unconditionally as text from EnumXml.ToXml, so an object that never
            // set Type serialises as an Allow filter.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            if (this.iPv4AddressField != null)
            {
                // One IPv4Address element per entry, all before any IPv6Address element; a null
                // array writes none.
                foreach (PrefixedIPv4Address item in this.iPv4AddressField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv4Address", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv4Address");
                }
            }
            if (this.iPv6AddressField != null)
            {
                foreach (PrefixedIPv6Address item in this.iPv6AddressField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv6Address", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IPAddressFilterExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Text is parsed by EnumXml.ParseIPAddressFilterType, and a repeated Type
                    // element overwrites the earlier value.
                    this.typeField = EnumXml.ParseIPAddressFilterType(reader.ReadElementText());
                    return true;
                case "IPv4Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each IPv4Address element becomes a new PrefixedIPv4Address appended in
                    // document order, so three such elements give a three-entry array.
                    reader.Append(ref this.iPv4AddressField, reader.ReadElementObject(() => new PrefixedIPv4Address()));
                    return true;
                case "IPv6Address":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.iPv6AddressField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new IPAddressFilterExtension());
                    return true;
            }
            // Reached for unknown names and for known names in a different namespace; nothing is
            // stored for them.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.iPv4AddressField);
            reader.Trim(ref this.iPv6AddressField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
