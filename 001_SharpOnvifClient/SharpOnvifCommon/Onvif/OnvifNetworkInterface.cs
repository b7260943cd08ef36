/*
 * Maps an ONVIF NetworkInterface to and from XML, adding its own elements and open-ended
 * attributes to what DeviceEntity already reads and writes. On each pass the base class goes
 * first: base attributes come before any extra attributes, and base content comes before Enabled,
 * Info, Link, IPv4, IPv6 and Extension. While reading, any attribute the base does not claim is
 * appended to AnyAttr, so no attribute is rejected, and EndXmlRead trims that collected array once
 * the element is finished. Child elements are matched by local name and namespace, and each nested
 * one is built through ReadElementObject.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterface in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterface", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifNetworkInterface : DeviceEntity
    {
        /// <summary>
        /// A plain bool with no Specified flag, so Enabled is written on every serialization, even
        /// when it was never set.
        /// </summary>
        private bool enabledField;
        private NetworkInterfaceInfo infoField;
        private NetworkInterfaceLink linkField;
        private IPv4NetworkInterface iPv4Field;
        private IPv6NetworkInterface iPv6Field;
        private NetworkInterfaceExtension extensionField;
        /// <summary>
        /// Holds the attributes that the base class does not claim, so they can be written back out
        /// when the object is serialized again.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public NetworkInterfaceInfo Info
        {
            get { return this.infoField; }
            set { this.infoField = value; }
        }

        [XmlElement(Order = 2)]
        public NetworkInterfaceLink Link
        {
            get { return this.linkField; }
            set { this.linkField = value; }
        }

        [XmlElement(Order = 3)]
        public IPv4NetworkInterface IPv4
        {
            get { return this.iPv4Field; }
            set { this.iPv4Field = value; }
        }

        [XmlElement(Order = 4)]
        public IPv6NetworkInterface IPv6
        {
            get { return this.iPv6Field; }
            set { this.iPv6Field = value; }
        }

        [XmlElement(Order = 5)]
        public NetworkInterfaceExtension Extension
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

        protected override string XmlTypeName => "NetworkInterface";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Base attributes are written first, then every extra attribute collected in AnyAttr.
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base class gets the first chance at each attribute, so attributes it knows do
            // not also land in AnyAttr as duplicates.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Every remaining attribute is captured, whatever its name or namespace, so this
            // method always returns true. Append takes the field by ref and may therefore replace
            // the array instance.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content is emitted before this type's elements, so reordering these calls
            // changes the element sequence in the output.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Info", this.infoField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceInfo");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Link", this.linkField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceLink");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv4", this.iPv4Field, "http://www.onvif.org/ver10/schema", "IPv4NetworkInterface");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "IPv6", this.iPv6Field, "http://www.onvif.org/ver10/schema", "IPv6NetworkInterface");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements the base class recognises are taken there first; only the rest reach this
            // switch.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Enabled":
                    // A known local name in a foreign namespace breaks out and reaches return
                    // false, so only ONVIF-schema children are bound. A repeated element
                    // overwrites the earlier value.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text goes through reader.ToBoolean, so the accepted spellings
                    // are whatever that helper allows.
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Info":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.infoField = reader.ReadElementObject(() => new NetworkInterfaceInfo());
                    return true;
                case "Link":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.linkField = reader.ReadElementObject(() => new NetworkInterfaceLink());
                    return true;
                case "IPv4":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv4Field = reader.ReadElementObject(() => new IPv4NetworkInterface());
                    return true;
                case "IPv6":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.iPv6Field = reader.ReadElementObject(() => new IPv6NetworkInterface());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkInterfaceExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Trim runs after base.EndXmlRead, once all attributes have been appended. It also
            // takes the field by ref, so the array seen afterwards may be a different instance.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
