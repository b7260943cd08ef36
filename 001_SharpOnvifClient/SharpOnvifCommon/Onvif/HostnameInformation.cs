/*
 * Carries a device host name and whether it came from DHCP, with an optional extension object.
 * WriteXmlContent always writes FromDHCP and Name, then Extension. ReadXmlElement fills each field
 * from its element in the schema namespace and returns false for any other child, so unknown
 * elements are not kept on this type. Attributes, by contrast, are all collected into AnyAttr and
 * trimmed in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// HostnameInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("HostnameInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class HostnameInformation : XmlContract
    {
        /// <summary>
        /// A plain bool with no Specified flag, so it is always written and reads as false when its
        /// element is absent.
        /// </summary>
        private bool fromDHCPField;
        /// <summary>
        /// Stays null if no Name element is read.
        /// </summary>
        private string nameField;
        /// <summary>
        /// Extra elements belong in this nested object, whose own reader keeps all of them.
        /// </summary>
        private HostnameInformationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool FromDHCP
        {
            get { return this.fromDHCPField; }
            set { this.fromDHCPField = value; }
        }

        [XmlElement(Order = 1)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 2)]
        public HostnameInformationExtension Extension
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

        protected override string XmlTypeName => "HostnameInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Any attribute is accepted and kept, so this always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // writer.ToXml gives the XML text for the bool, and reader.ToBoolean reverses it on
            // read.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FromDHCP", writer.ToXml(this.fromDHCPField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "HostnameInformationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FromDHCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fromDHCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Extension element replaces the first.
                    this.extensionField = reader.ReadElementObject(() => new HostnameInformationExtension());
                    return true;
            }
            // Unknown children are not stored here, unlike the types that keep an Any array.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // AnyAttr is the only array in this type built with Append, so it is the only one
            // trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
