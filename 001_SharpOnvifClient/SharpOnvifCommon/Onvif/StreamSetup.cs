/*
 * Carries the ONVIF StreamSetup type, pairing a StreamType with a Transport object, and converts
 * it to and from XML through the XmlContract hooks. The enum travels as text through EnumXml,
 * while Transport is read as a nested contract built by a factory. Unknown child elements and all
 * attributes are captured in Any and AnyAttr, and EndXmlRead passes both to reader.Trim once the
 * element is done.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// StreamSetup in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("StreamSetup", Namespace = "http://www.onvif.org/ver10/schema")]
    public class StreamSetup : XmlContract
    {
        /// <summary>
        /// This is a value type, so an instance whose Stream was never set or read holds
        /// RTPUnicast, the first enum member.
        /// </summary>
        private StreamType streamField;
        private Transport transportField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public StreamType Stream
        {
            get { return this.streamField; }
            set { this.streamField = value; }
        }

        [XmlElement(Order = 1)]
        public Transport Transport
        {
            get { return this.transportField; }
            set { this.transportField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "StreamSetup";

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
            // Stream is written on every call because the enum field cannot be absent. Transport
            // follows as a nested element typed Transport, then any captured extra elements.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Stream", EnumXml.ToXml(this.streamField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Transport", this.transportField, "http://www.onvif.org/ver10/schema", "Transport");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Stream":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is turned into a StreamType by EnumXml.ParseStreamType; if
                    // no Stream element arrives, the field keeps its default.
                    this.streamField = EnumXml.ParseStreamType(reader.ReadElementText());
                    return true;
                case "Transport":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The lambda supplies the empty Transport that the reader fills from the
                    // nested element, and a repeated Transport element replaces the earlier one.
                    this.transportField = reader.ReadElementObject(() => new Transport());
                    return true;
            }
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
