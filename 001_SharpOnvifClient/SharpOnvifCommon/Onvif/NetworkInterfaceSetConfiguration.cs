/*
 * Builds and reads the ONVIF schema XML used to change a network interface. It covers an optional
 * enabled switch, link settings, an optional MTU, IPv4 and IPv6 settings, a further extension, and
 * any foreign attributes. Enabled and MTU are value types paired with Specified flags: the writer
 * checks each flag before emitting the element, and the reader sets the flag when the element
 * appears. Object-valued children are built through factory lambdas and handed to the writer with
 * their schema type names. Unknown attributes accumulate in AnyAttr, while unknown elements make
 * ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterfaceSetConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterfaceSetConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceSetConfiguration : XmlContract
    {
        /// <summary>
        /// Only matters when enabledFieldSpecified is true. With the flag unset, no Enabled element
        /// is written, whatever this field holds.
        /// </summary>
        private bool enabledField;
        private bool enabledFieldSpecified;
        private NetworkInterfaceConnectionSetting linkField;
        /// <summary>
        /// Follows the same pattern as Enabled. For example, an MTU of 9000 with mTUFieldSpecified
        /// false produces no MTU element.
        /// </summary>
        private int mTUField;
        private bool mTUFieldSpecified;
        /// <summary>
        /// The Link, IPv4, IPv6 and Extension objects have no Specified flag. They are always
        /// passed to WriteElement, and whether a null one produces output is up to the writer.
        /// </summary>
        private IPv4NetworkInterfaceSetConfiguration iPv4Field;
        private IPv6NetworkInterfaceSetConfiguration iPv6Field;
        private NetworkInterfaceSetConfigurationExtension extensionField;
        /// <summary>
        /// Holds attributes from other namespaces so they can be written back. The field starts
        /// null.
        /// </summary>
        private XmlAttribute[] anyAttrField;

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
        public NetworkInterfaceConnectionSetting Link
        {
            get { return this.linkField; }
            set { this.linkField = value; }
        }

        [XmlElement(Order = 2)]
        public int MTU
        {
            get { return this.mTUField; }
            set { this.mTUField = value; }
        }

        [XmlIgnore]
        public bool MTUSpecified
        {
            get { return this.mTUFieldSpecified; }
            set { this.mTUFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public IPv4NetworkInterfaceSetConfiguration IPv4
        {
            get { return this.iPv4Field; }
            set { this.iPv4Field = value; }
        }

        [XmlElement(Order = 4)]
        public IPv6NetworkInterfaceSetConfiguration IPv6
        {
            get { return this.iPv6Field; }
            set { this.iPv6Field = value; }
        }

        [XmlElement(Order = 5)]
        public NetworkInterfaceSetConfigurationExtension Extension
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

        protected override string XmlTypeName => "NetworkInterfaceSetConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Accepts every attribute, so it always returns true. Each attribute is passed to Append.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Skips Enabled entirely when the flag is unset. A request that only changes the MTU
            // therefore carries no Enabled element.
            if (this.enabledFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            }
            // Link sits between Enabled and MTU both here and in the Order values. Reordering
            // these calls would change the element sequence sent out.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Link", this.linkField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceConnectionSetting");
            if (this.mTUFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "MTU", writer.ToXml(this.mTUField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv4", this.iPv4Field, "http://www.onvif.org/ver10/schema", "IPv4NetworkInterfaceSetConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv6", this.iPv6Field, "http://www.onvif.org/ver10/schema", "IPv6NetworkInterfaceSetConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceSetConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each known name is accepted only in the ONVIF schema namespace. In any other
            // namespace, or for an unknown name, the switch exits to the false return. A repeated
            // element replaces the earlier value.
            switch (reader.LocalName)
            {
                case "Enabled":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The value is stored before the flag is set, so if ToBoolean throws, the flag
                    // keeps its old state. MTU below follows the same order.
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    this.enabledFieldSpecified = true;
                    return true;
                case "Link":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.linkField = reader.ReadElementObject(() => new NetworkInterfaceConnectionSetting());
                    return true;
                case "MTU":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mTUField = reader.ToInt32(reader.ReadElementText());
                    this.mTUFieldSpecified = true;
                    return true;
                case "IPv4":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv4Field = reader.ReadElementObject(() => new IPv4NetworkInterfaceSetConfiguration());
                    return true;
                case "IPv6":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv6Field = reader.ReadElementObject(() => new IPv6NetworkInterfaceSetConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkInterfaceSetConfigurationExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only the attribute array is filled through Append during reading, so it is the only
        /// array trimmed here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
