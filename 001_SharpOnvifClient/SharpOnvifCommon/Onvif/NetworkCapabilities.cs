/*
 * Maps the NetworkCapabilities schema type, four optional boolean capabilities plus an optional
 * NetworkCapabilitiesExtension, onto an XmlContract subclass with hand-written serialization. Each
 * bool is paired with a Specified flag. Writing emits a capability only when its flag is set, and
 * reading an element sets both the value and the flag. Children are matched by local name and
 * namespace, and since there is no Any element array, unmatched children make ReadXmlElement
 * return false. Every attribute is kept in AnyAttr, and after reading EndXmlRead calls Trim only
 * on that array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkCapabilities : XmlContract
    {
        /// <summary>
        /// Each capability needs two fields because a bool cannot show absence. False with the flag
        /// set means the element was present with value false; false with the flag clear means it
        /// was absent.
        /// </summary>
        private bool iPFilterField;
        private bool iPFilterFieldSpecified;
        private bool zeroConfigurationField;
        private bool zeroConfigurationFieldSpecified;
        private bool iPVersion6Field;
        private bool iPVersion6FieldSpecified;
        private bool dynDNSField;
        private bool dynDNSFieldSpecified;
        private NetworkCapabilitiesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool IPFilter
        {
            get { return this.iPFilterField; }
            set { this.iPFilterField = value; }
        }

        /// <summary>
        /// This flag is not serialized; it decides whether IPFilter is written.
        /// </summary>
        [XmlIgnore]
        public bool IPFilterSpecified
        {
            get { return this.iPFilterFieldSpecified; }
            set { this.iPFilterFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public bool ZeroConfiguration
        {
            get { return this.zeroConfigurationField; }
            set { this.zeroConfigurationField = value; }
        }

        [XmlIgnore]
        public bool ZeroConfigurationSpecified
        {
            get { return this.zeroConfigurationFieldSpecified; }
            set { this.zeroConfigurationFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public bool IPVersion6
        {
            get { return this.iPVersion6Field; }
            set { this.iPVersion6Field = value; }
        }

        [XmlIgnore]
        public bool IPVersion6Specified
        {
            get { return this.iPVersion6FieldSpecified; }
            set { this.iPVersion6FieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public bool DynDNS
        {
            get { return this.dynDNSField; }
            set { this.dynDNSField = value; }
        }

        [XmlIgnore]
        public bool DynDNSSpecified
        {
            get { return this.dynDNSFieldSpecified; }
            set { this.dynDNSFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public NetworkCapabilitiesExtension Extension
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

        protected override string XmlTypeName => "NetworkCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted and appended.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // For example, IPFilter true with IPFilterSpecified false writes nothing for IPFilter.
            // IPVersion6 false with its flag set writes IPVersion6 with the value false.
            if (this.iPFilterFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPFilter", writer.ToXml(this.iPFilterField));
            }
            if (this.zeroConfigurationFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "ZeroConfiguration", writer.ToXml(this.zeroConfigurationField));
            }
            if (this.iPVersion6FieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "IPVersion6", writer.ToXml(this.iPVersion6Field));
            }
            if (this.dynDNSFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "DynDNS", writer.ToXml(this.dynDNSField));
            }
            // Extension is written after the four capabilities, matching Order 4.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkCapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IPFilter":
                    // A matching name in another namespace breaks out of the switch and is
                    // reported as unhandled.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPFilterField = reader.ToBoolean(reader.ReadElementText());
                    // Raising the flag after a read lets the value survive a read-then-write round
                    // trip; without it the element would be dropped on output.
                    this.iPFilterFieldSpecified = true;
                    return true;
                case "ZeroConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zeroConfigurationField = reader.ToBoolean(reader.ReadElementText());
                    this.zeroConfigurationFieldSpecified = true;
                    return true;
                case "IPVersion6":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPVersion6Field = reader.ToBoolean(reader.ReadElementText());
                    this.iPVersion6FieldSpecified = true;
                    return true;
                case "DynDNS":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dynDNSField = reader.ToBoolean(reader.ReadElementText());
                    this.dynDNSFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new NetworkCapabilitiesExtension is built for each Extension element, so a
                    // second one replaces the first.
                    this.extensionField = reader.ReadElementObject(() => new NetworkCapabilitiesExtension());
                    return true;
            }
            // There is no catch-all for elements here, so unknown or wrong-namespace children get
            // false.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is trimmed because this class has no element array grown by Append.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
