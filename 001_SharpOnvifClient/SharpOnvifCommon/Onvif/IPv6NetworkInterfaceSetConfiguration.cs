/*
 * Carries the settable IPv6 interface fields sent to a device and maps them to and from XML. Each
 * of the three value-type fields pairs with a Specified flag. The writer emits an element only
 * when its flag is set, and the reader sets the flag whenever it parses that element. Manual is a
 * repeated element kept as an array, grown one item per element on read and passed to reader.Trim
 * when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv6NetworkInterfaceSetConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPv6NetworkInterfaceSetConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPv6NetworkInterfaceSetConfiguration : XmlContract
    {
        private bool enabledField;
        /// <summary>
        /// Set by the reader when Enabled appears, or by the caller; without it Enabled is left out
        /// of the output even if the bool is true.
        /// </summary>
        private bool enabledFieldSpecified;
        private bool acceptRouterAdvertField;
        private bool acceptRouterAdvertFieldSpecified;
        private PrefixedIPv6Address[] manualField;
        /// <summary>
        /// DHCP is an enum, so its default is the first member, Auto; DHCPSpecified, not the value,
        /// decides whether it is sent.
        /// </summary>
        private IPv6DHCPConfiguration dHCPField;
        private bool dHCPFieldSpecified;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlIgnore]
        public bool EnabledSpecified
        {
            get { return this.enabledFieldSpecified; }
            set { this.enabledFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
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

        [XmlElement("Manual", Order = 2)]
        public PrefixedIPv6Address[] Manual
        {
            get { return this.manualField; }
            set { this.manualField = value; }
        }

        [XmlElement(Order = 3)]
        public IPv6DHCPConfiguration DHCP
        {
            get { return this.dHCPField; }
            set { this.dHCPField = value; }
        }

        [XmlIgnore]
        public bool DHCPSpecified
        {
            get { return this.dHCPFieldSpecified; }
            set { this.dHCPFieldSpecified = value; }
        }

        protected override string XmlTypeName => "IPv6NetworkInterfaceSetConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Example: Enabled = true with EnabledSpecified left false writes no Enabled element,
            // so the output carries no Enabled at all.
            if (this.enabledFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            }
            if (this.acceptRouterAdvertFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "AcceptRouterAdvert", writer.ToXml(this.acceptRouterAdvertField));
            }
            // A null or empty array writes nothing; otherwise each item is written as its own
            // Manual element in array order.
            if (this.manualField != null)
            {
                foreach (PrefixedIPv6Address item in this.manualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Manual", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv6Address");
                }
            }
            if (this.dHCPFieldSpecified)
            {
                // The enum value goes through EnumXml.ToXml to get the element text.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "DHCP", EnumXml.ToXml(this.dHCPField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Enabled":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    // Marking the field as specified here means a parsed object written back out
                    // keeps the element, even when the parsed value is false.
                    this.enabledFieldSpecified = true;
                    return true;
                case "AcceptRouterAdvert":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.acceptRouterAdvertField = reader.ToBoolean(reader.ReadElementText());
                    this.acceptRouterAdvertFieldSpecified = true;
                    return true;
                case "Manual":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Manual element is parsed into a new PrefixedIPv6Address and passed with
                    // the array by ref to reader.Append, since the count is not known in advance.
                    reader.Append(ref this.manualField, reader.ReadElementObject(() => new PrefixedIPv6Address()));
                    return true;
                case "DHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dHCPField = EnumXml.ParseIPv6DHCPConfiguration(reader.ReadElementText());
                    this.dHCPFieldSpecified = true;
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs once after every child has been read, so the array handed to Trim holds every
            // appended Manual item.
            reader.Trim(ref this.manualField);
        }
    }
}
