/*
 * Maps the ONVIF IPv6Configuration schema type to and from XML: an optional AcceptRouterAdvert
 * flag, a DHCP setting, four lists of prefixed IPv6 addresses (Manual, LinkLocal, FromDHCP,
 * FromRA) and an Extension. Writing follows the Order sequence: AcceptRouterAdvert when flagged,
 * DHCP, every entry of the four lists in that order, then Extension. Reading dispatches on local
 * name and namespace, converts DHCP text through EnumXml, and builds each address through
 * ReadElementObject. The four address arrays and the attributes grow with Append during reading
 * and are passed to Trim in EndXmlRead. There is no Any field, so unknown children make
 * ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv6Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPv6Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPv6Configuration : XmlContract
    {
        private bool acceptRouterAdvertField;
        /// <summary>
        /// Presence flag for AcceptRouterAdvert, which is written only when this is true. Reading
        /// the element sets it, while assigning AcceptRouterAdvert alone leaves it unchanged.
        /// </summary>
        private bool acceptRouterAdvertFieldSpecified;
        /// <summary>
        /// Unlike the bool above, DHCP has no presence flag and is converted to text by EnumXml on
        /// every write. An unset field therefore writes whatever EnumXml.ToXml gives for its
        /// default value.
        /// </summary>
        private IPv6DHCPConfiguration dHCPField;
        /// <summary>
        /// One of four parallel address lists. Each starts null and receives only the elements of
        /// its own name.
        /// </summary>
        private PrefixedIPv6Address[] manualField;
        private PrefixedIPv6Address[] linkLocalField;
        private PrefixedIPv6Address[] fromDHCPField;
        private PrefixedIPv6Address[] fromRAField;
        private IPv6ConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool AcceptRouterAdvert
        {
            get { return this.acceptRouterAdvertField; }
            set { this.acceptRouterAdvertField = value; }
        }

        [XmlIgnore]
        public bool AcceptRouterAdvertSpecified
        {
            get { return this.acceptRouterAdvertFieldSpecified; }
            set { this.acceptRouterAdvertFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public IPv6DHCPConfiguration DHCP
        {
            get { return this.dHCPField; }
            set { this.dHCPField = value; }
        }

        [XmlElement("Manual", Order = 2)]
        public PrefixedIPv6Address[] Manual
        {
            get { return this.manualField; }
            set { this.manualField = value; }
        }

        [XmlElement("LinkLocal", Order = 3)]
        public PrefixedIPv6Address[] LinkLocal
        {
            get { return this.linkLocalField; }
            set { this.linkLocalField = value; }
        }

        [XmlElement("FromDHCP", Order = 4)]
        public PrefixedIPv6Address[] FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement("FromRA", Order = 5)]
        public PrefixedIPv6Address[] FromRA
        {
            get { return this.fromRAField; }
            set { this.fromRAField = value; }
        }

        [XmlElement(Order = 6)]
        public IPv6ConfigurationExtension Extension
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

        protected override string XmlTypeName => "IPv6Configuration";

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
            // Written only when flagged, so a false value never marked present is omitted rather
            // than written as false.
            if (this.acceptRouterAdvertFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "AcceptRouterAdvert", writer.ToXml(this.acceptRouterAdvertField));
            }
            // DHCP is written unconditionally, between AcceptRouterAdvert and the address lists.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DHCP", EnumXml.ToXml(this.dHCPField));
            // Each list is written in full before the next, in Manual, LinkLocal, FromDHCP, FromRA
            // order. For example, two Manual entries and one FromRA entry give Manual, Manual,
            // FromRA, and a null list writes nothing.
            if (this.manualField != null)
            {
                foreach (PrefixedIPv6Address item in this.manualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Manual", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            if (this.linkLocalField != null)
            {
                foreach (PrefixedIPv6Address item in this.linkLocalField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "LinkLocal", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            if (this.fromDHCPField != null)
            {
                foreach (PrefixedIPv6Address item in this.fromDHCPField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "FromDHCP", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            if (this.fromRAField != null)
            {
                foreach (PrefixedIPv6Address item in this.fromRAField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "FromRA", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            // Extension closes the content, matching Order = 6, and is passed with its schema type
            // name IPv6ConfigurationExtension.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IPv6ConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AcceptRouterAdvert":
                    // A known name in another namespace breaks out of the switch and falls to the
                    // final return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.acceptRouterAdvertField = reader.ToBoolean(reader.ReadElementText());
                    this.acceptRouterAdvertFieldSpecified = true;
                    return true;
                case "DHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Parsed by EnumXml.ParseIPv6DHCPConfiguration; a repeated DHCP element
                    // overwrites the earlier value.
                    this.dHCPField = EnumXml.ParseIPv6DHCPConfiguration(reader.ReadElementText());
                    return true;
                case "Manual":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Entries are appended in document order, so interleaved input such as Manual,
                    // FromRA, Manual still yields a two-entry Manual array. On write, both Manual
                    // entries then come before the FromRA one.
                    reader.Append(ref this.manualField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "LinkLocal":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.linkLocalField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "FromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.fromDHCPField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "FromRA":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.fromRAField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Extension element replaces the earlier object.
                    this.extensionField = reader.ReadElementObject(() => new IPv6ConfigurationExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Trim is applied to each array field that Append grows in this class, and a new repeated
        /// field follows the same pattern.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.manualField);
            reader.Trim(ref this.linkLocalField);
            reader.Trim(ref this.fromDHCPField);
            reader.Trim(ref this.fromRAField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
