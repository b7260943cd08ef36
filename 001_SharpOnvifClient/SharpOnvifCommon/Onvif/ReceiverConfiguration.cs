/*
 * Holds a receiver configuration: a ReceiverMode, a media URI string and a nested StreamSetup,
 * mapped through the XmlContract hooks. The mode enum crosses to and from text through EnumXml,
 * the URI travels as plain text, and StreamSetup is written and read as a nested contract.
 * Unmatched child elements and all attributes are kept raw in Any and AnyAttr, and EndXmlRead
 * trims both after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReceiverConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ReceiverConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ReceiverConfiguration : XmlContract
    {
        /// <summary>
        /// Defaults to AutoConnect, the first enum member, when no Mode element is read.
        /// </summary>
        private ReceiverMode modeField;
        private string mediaUriField;
        private StreamSetup streamSetupField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ReceiverMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public string MediaUri
        {
            get { return this.mediaUriField; }
            set { this.mediaUriField = value; }
        }

        [XmlElement(Order = 2)]
        public StreamSetup StreamSetup
        {
            get { return this.streamSetupField; }
            set { this.streamSetupField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ReceiverConfiguration";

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
            // The enum is turned into text here by EnumXml.ToXml and back into the enum by
            // EnumXml.ParseReceiverMode in ReadXmlElement.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MediaUri", this.mediaUriField);
            // The element name and the schema type are both StreamSetup here, unlike Receiver's
            // Configuration element.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "StreamSetup", this.streamSetupField, "http://www.onvif.org/ver10/schema", "StreamSetup");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Dispatch is by local name, then by namespace. The three named elements may arrive in
            // any order, and a later duplicate replaces an earlier one.
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseReceiverMode(reader.ReadElementText());
                    return true;
                case "MediaUri":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mediaUriField = reader.ReadElementText();
                    return true;
                case "StreamSetup":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new StreamSetup is built for each StreamSetup element read, replacing any
                    // earlier instance.
                    this.streamSetupField = reader.ReadElementObject(() => new StreamSetup());
                    return true;
            }
            // Reached for unknown names and for known names in another namespace. Such a Mode
            // element stays raw in Any, and modeField keeps its prior value.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
