/*
 * Maps one network protocol entry of a device to and from XML in the ONVIF schema namespace: the
 * protocol kind, an on/off flag, zero or more ports and an extension. Writing emits the child
 * elements in the schema order Name, Enabled, Port…, Extension. Reading dispatches each child by
 * local name after a namespace check, appending repeated Port values and every attribute to
 * arrays; EndXmlRead then passes those arrays to Trim. The enum goes through EnumXml in both
 * directions, so the text form of NetworkProtocolType is defined there.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkProtocol in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkProtocol", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkProtocol : XmlContract
    {
        private NetworkProtocolType nameField;
        private bool enabledField;
        /// <summary>
        /// Holds every port, one per Port element in the XML, so a single protocol can list several
        /// ports.
        /// </summary>
        private int[] portField;
        private NetworkProtocolExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public NetworkProtocolType Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement("Port", Order = 2)]
        public int[] Port
        {
            get { return this.portField; }
            set { this.portField = value; }
        }

        [XmlElement(Order = 3)]
        public NetworkProtocolExtension Extension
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

        protected override string XmlTypeName => "NetworkProtocol";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This type declares no attributes of its own, so every attribute is kept in
            // anyAttrField and the call always reports it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Name and Enabled are value types, so both are always written, even at their defaults
            // (HTTP, the first enum member, and false).
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", EnumXml.ToXml(this.nameField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            // A null port array writes no Port element. Otherwise each value becomes its own
            // element, so {80, 8080} yields two sibling Port elements.
            if (this.portField != null)
            {
                foreach (int item in this.portField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Port", writer.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "NetworkProtocolExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    // A Name element from another namespace breaks out of the switch and is
                    // reported as unhandled instead of being parsed as the enum.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = EnumXml.ParseNetworkProtocolType(reader.ReadElementText());
                    return true;
                case "Enabled":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Port":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Port repeats, so each occurrence is converted with ToInt32 and appended
                    // rather than overwriting the previous value.
                    reader.Append(ref this.portField, reader.ToInt32(reader.ReadElementText()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new NetworkProtocolExtension());
                    return true;
            }
            // Reached for unknown local names and for known names in a foreign namespace. This
            // type has no XmlElement array, so such elements are not stored here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.portField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
