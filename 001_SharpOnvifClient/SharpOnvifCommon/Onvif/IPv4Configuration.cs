/*
 * Maps the ONVIF IPv4Configuration schema type to and from XML: a list of Manual prefixed
 * addresses, one LinkLocal address, one FromDHCP address and a DHCP flag. Writing follows the
 * Order sequence: each Manual entry, LinkLocal, FromDHCP, DHCP, and finally the unknown elements
 * held in Any. Reading dispatches on local name and namespace, builds PrefixedIPv4Address objects
 * through ReadElementObject, and keeps anything unmatched in Any. Manual, Any and the attribute
 * array grow with Append during reading and are passed to Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv4Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPv4Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPv4Configuration : XmlContract
    {
        private PrefixedIPv4Address[] manualField;
        /// <summary>
        /// Single-valued, unlike Manual: a second LinkLocal element on input replaces the first
        /// rather than adding to a list.
        /// </summary>
        private PrefixedIPv4Address linkLocalField;
        private PrefixedIPv4Address fromDHCPField;
        /// <summary>
        /// No presence flag, so DHCP is written on every call, and an object that never set it
        /// writes the default false.
        /// </summary>
        private bool dHCPField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Manual", Order = 0)]
        public PrefixedIPv4Address[] Manual
        {
            get { return this.manualField; }
            set { this.manualField = value; }
        }

        [XmlElement(Order = 1)]
        public PrefixedIPv4Address LinkLocal
        {
            get { return this.linkLocalField; }
            set { this.linkLocalField = value; }
        }

        [XmlElement(Order = 2)]
        public PrefixedIPv4Address FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement(Order = 3)]
        public bool DHCP
        {
            get { return this.dHCPField; }
            set { this.dHCPField = value; }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "IPv4Configuration";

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
            if (this.manualField != null)
            {
                foreach (PrefixedIPv4Address item in this.manualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Manual", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv4Address");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "LinkLocal", this.linkLocalField, "http://www.onvif.org/ver10/schema", "PrefixedIPv4Address");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FromDHCP", this.fromDHCPField, "http://www.onvif.org/ver10/schema", "PrefixedIPv4Address");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DHCP", writer.ToXml(this.dHCPField));
            // Unknown elements come last, matching Order = 4 on Any. Extensions that came before
            // DHCP on input therefore move after it when written back.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Manual":
                    // A known name in another namespace leaves the switch and is stored in Any
                    // below.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.manualField, reader.ReadElementObject(() => new PrefixedIPv4Address()));
                    return true;
                case "LinkLocal":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Assignment, not Append: with two LinkLocal elements only the later address
                    // is kept, and FromDHCP behaves the same way.
                    this.linkLocalField = reader.ReadElementObject(() => new PrefixedIPv4Address());
                    return true;
                case "FromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fromDHCPField = reader.ReadElementObject(() => new PrefixedIPv4Address());
                    return true;
                case "DHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Catch-all for unmatched elements, which makes every path of this method return true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.manualField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
