/*
 * Models one OSD configuration: the referenced video source token, the OSD kind, position, text
 * and image settings, an extension element and open attributes. It extends DeviceEntity, and each
 * of its five read and write hooks calls the base class first. Each hook then handles only what
 * the base did not claim. Writing emits attributes, then the six child elements in schema order.
 * Reading dispatches child elements by local name and the schema namespace, and EndXmlRead passes
 * the gathered extra attributes to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDConfiguration : DeviceEntity
    {
        private OSDReference videoSourceConfigurationTokenField;
        /// <summary>
        /// OSDType is an enum that travels as element text: EnumXml.ToXml converts it on write and
        /// EnumXml.ParseOSDType converts it on read.
        /// </summary>
        private OSDType typeField;
        private OSDPosConfiguration positionField;
        private OSDTextConfiguration textStringField;
        private OSDImgConfiguration imageField;
        private OSDConfigurationExtension extensionField;
        /// <summary>
        /// Holds the attributes the base class does not claim. It is filled on read through
        /// reader.Append and written after the base attributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public OSDReference VideoSourceConfigurationToken
        {
            get { return this.videoSourceConfigurationTokenField; }
            set { this.videoSourceConfigurationTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public OSDType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 2)]
        public OSDPosConfiguration Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        [XmlElement(Order = 3)]
        public OSDTextConfiguration TextString
        {
            get { return this.textStringField; }
            set { this.textStringField = value; }
        }

        [XmlElement(Order = 4)]
        public OSDImgConfiguration Image
        {
            get { return this.imageField; }
            set { this.imageField = value; }
        }

        [XmlElement(Order = 5)]
        public OSDConfigurationExtension Extension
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

        protected override string XmlTypeName => "OSDConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The inherited attributes are written before the open ones, so the order the base
            // produces is kept.
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Attributes recognized by DeviceEntity stop here. Every other attribute falls into
            // the open array, so this method always returns true.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content comes first. The calls below follow the Order values 0 to 5 on the
            // properties, which match the schema sequence.
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoSourceConfigurationToken", this.videoSourceConfigurationTokenField, "http://www.onvif.org/ver10/schema", "OSDReference");
            // Type is a value-type field with no unset state, so whatever it holds, the default
            // included, is converted and passed to the writer.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Position", this.positionField, "http://www.onvif.org/ver10/schema", "OSDPosConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TextString", this.textStringField, "http://www.onvif.org/ver10/schema", "OSDTextConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Image", this.imageField, "http://www.onvif.org/ver10/schema", "OSDImgConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Elements claimed by DeviceEntity never reach the switch below.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "VideoSourceConfigurationToken":
                    // Each case also checks the namespace. A same-named element from another
                    // namespace breaks out of the switch and gets false, meaning not handled.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Nested objects are built through a factory lambda handed to
                    // ReadElementObject. A repeated element replaces the earlier value instead of
                    // adding to it.
                    this.videoSourceConfigurationTokenField = reader.ReadElementObject(() => new OSDReference());
                    return true;
                case "Type":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is parsed into the enum here. How unknown text is treated
                    // depends on EnumXml.ParseOSDType.
                    this.typeField = EnumXml.ParseOSDType(reader.ReadElementText());
                    return true;
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.positionField = reader.ReadElementObject(() => new OSDPosConfiguration());
                    return true;
                case "TextString":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.textStringField = reader.ReadElementObject(() => new OSDTextConfiguration());
                    return true;
                case "Image":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.imageField = reader.ReadElementObject(() => new OSDImgConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDConfigurationExtension());
                    return true;
            }
            // Reached for unknown names, and for known names in a foreign namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base finishes first. Then the open attribute array goes to reader.Trim, after
            // every Append call for this element has run.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
