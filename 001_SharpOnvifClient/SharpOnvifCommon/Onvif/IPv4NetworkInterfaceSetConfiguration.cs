/*
 * Maps the ONVIF IPv4NetworkInterfaceSetConfiguration schema type to and from XML: optional
 * Enabled and DHCP flags around a list of Manual prefixed IPv4 addresses. Each bool has its own
 * Specified flag, which gates writing and is set by reading, so an absent element and a false
 * value stay distinct. Writing follows the Order sequence: Enabled, each Manual entry, then DHCP.
 * Manual grows with Append during reading and is passed to Trim in EndXmlRead. There is no
 * attribute handling or Any field, so unknown children make ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv4NetworkInterfaceSetConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPv4NetworkInterfaceSetConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPv4NetworkInterfaceSetConfiguration : XmlContract
    {
        private bool enabledField;
        /// <summary>
        /// Setting Enabled does not touch this flag. Enabled = true with EnabledSpecified left
        /// false writes no Enabled element at all.
        /// </summary>
        private bool enabledFieldSpecified;
        private PrefixedIPv4Address[] manualField;
        private bool dHCPField;
        /// <summary>
        /// The same rule holds for DHCP: both the value and DHCPSpecified must be set for a DHCP
        /// element to be written.
        /// </summary>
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

        [XmlElement("Manual", Order = 1)]
        public PrefixedIPv4Address[] Manual
        {
            get { return this.manualField; }
            set { this.manualField = value; }
        }

        [XmlElement(Order = 2)]
        public bool DHCP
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

        protected override string XmlTypeName => "IPv4NetworkInterfaceSetConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.enabledFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            }
            if (this.manualField != null)
            {
                // One Manual element per entry, placed between Enabled and DHCP; a null array
                // writes none.
                foreach (PrefixedIPv4Address item in this.manualField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Manual", item, "http://www.onvif.org/ver10/schema", "PrefixedIPv4Address");
                }
            }
            if (this.dHCPFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "DHCP", writer.ToXml(this.dHCPField));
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
                    // Marks the value as present, so a later write of this object repeats it. A
                    // repeated Enabled element overwrites the value.
                    this.enabledFieldSpecified = true;
                    return true;
                case "Manual":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.manualField, reader.ReadElementObject(() => new PrefixedIPv4Address()));
                    return true;
                case "DHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dHCPField = reader.ToBoolean(reader.ReadElementText());
                    this.dHCPFieldSpecified = true;
                    return true;
            }
            // Unknown names, and known names in another namespace, land here and are not stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.manualField);
        }
    }
}
