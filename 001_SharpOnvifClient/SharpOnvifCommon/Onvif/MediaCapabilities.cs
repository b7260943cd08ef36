/*
 * Maps MediaCapabilities to and from XML. It carries a service address string, a real-time
 * streaming capabilities object and an optional extension object. Extra elements sit between
 * StreamingCapabilities and Extension: the Order values put Any at 2 and Extension at 3, and
 * WriteXmlContent follows that sequence. ReadXmlElement recognises XAddr, StreamingCapabilities
 * and Extension by name and ONVIF schema namespace wherever they appear, and routes everything
 * else into Any. All attributes are extras kept in AnyAttr, and both arrays are trimmed in
 * EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MediaCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MediaCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaCapabilities : XmlContract
    {
        private string xAddrField;
        /// <summary>
        /// The property and element are named StreamingCapabilities, while the object's schema type
        /// is RealTimeStreamingCapabilities.
        /// </summary>
        private RealTimeStreamingCapabilities streamingCapabilitiesField;
        private MediaCapabilitiesExtension extensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public RealTimeStreamingCapabilities StreamingCapabilities
        {
            get { return this.streamingCapabilitiesField; }
            set { this.streamingCapabilitiesField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 3)]
        public MediaCapabilitiesExtension Extension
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

        protected override string XmlTypeName => "MediaCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attributes are declared, so each one read is appended to AnyAttr and the method
            // returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            // The element name StreamingCapabilities and the type name
            // RealTimeStreamingCapabilities differ, so both are passed separately to WriteElement.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "StreamingCapabilities", this.streamingCapabilitiesField, "http://www.onvif.org/ver10/schema", "RealTimeStreamingCapabilities");
            // Written before Extension to keep the Order 2 then 3 layout. Moving this call after
            // Extension would change that order.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "MediaCapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "StreamingCapabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.streamingCapabilitiesField = reader.ReadElementObject(() => new RealTimeStreamingCapabilities());
                    return true;
                // An Extension element is recognised wherever it appears among the children, not
                // only in last place. A repeated one replaces the earlier object.
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new MediaCapabilitiesExtension());
                    return true;
            }
            // Catches unknown names and any known name from another namespace; every element is
            // consumed and true is returned.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays are grown by Append during reading and trimmed once here afterwards.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
