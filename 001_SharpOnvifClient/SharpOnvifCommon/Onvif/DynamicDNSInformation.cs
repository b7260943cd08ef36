/*
 * Describes a device's dynamic DNS setup: an update type, a name, a TTL and an optional extension,
 * plus open attributes. WriteXmlContent writes Type, Name, TTL and Extension in Order sequence and
 * turns the enum into text with EnumXml.ToXml. ReadXmlElement reverses each step, parsing Type
 * with EnumXml.ParseDynamicDNSType and building the extension through ReadElementObject.
 * Attributes are all collected into AnyAttr and trimmed in EndXmlRead. Child elements outside the
 * four names return false instead of being kept.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DynamicDNSInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DynamicDNSInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DynamicDNSInformation : XmlContract
    {
        /// <summary>
        /// No Specified flag: Type is always written, and an instance whose Type was never set
        /// writes NoUpdate, the enum's first member.
        /// </summary>
        private DynamicDNSType typeField;
        private string nameField;
        /// <summary>
        /// TTL stays as text. It is neither parsed nor range-checked here.
        /// </summary>
        private string tTLField;
        private DynamicDNSInformationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public DynamicDNSType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 2)]
        public string TTL
        {
            get { return this.tTLField; }
            set { this.tTLField = value; }
        }

        [XmlElement(Order = 3)]
        public DynamicDNSInformationExtension Extension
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

        protected override string XmlTypeName => "DynamicDNSInformation";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TTL", this.tTLField);
            // Extension is passed with its own type name, DynamicDNSInformationExtension, which
            // matches that class's XmlTypeName.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "DynamicDNSInformationExtension");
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
                    // Reverses the EnumXml.ToXml conversion used in WriteXmlContent.
                    this.typeField = EnumXml.ParseDynamicDNSType(reader.ReadElementText());
                    return true;
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "TTL":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tTLField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The field is assigned only when an Extension element in the schema namespace
                    // appears. Otherwise it stays null.
                    this.extensionField = reader.ReadElementObject(() => new DynamicDNSInformationExtension());
                    return true;
            }
            // Reached for unknown names, and also for known names in another namespace, because
            // each break lands here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array needs trimming, because this class collects no wildcard
            // elements.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
