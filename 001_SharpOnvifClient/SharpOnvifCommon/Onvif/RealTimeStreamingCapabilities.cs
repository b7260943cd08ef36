/*
 * Holds three optional RTP-related booleans (RTPMulticast, RTP_TCP, RTP_RTSP_TCP), an extension
 * and extra attributes, and maps them to and from ONVIF XML. Each boolean is paired with a
 * Specified flag. Reading a boolean's element sets both the value and the flag, and writing emits
 * the element only when the flag is set, so absent and false stay distinct. All attributes go to
 * AnyAttr, which EndXmlRead passes to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RealTimeStreamingCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RealTimeStreamingCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RealTimeStreamingCapabilities : XmlContract
    {
        private bool rTPMulticastField;
        /// <summary>
        /// Pairs with rTPMulticastField. The other two booleans follow the same
        /// value-plus-Specified pattern.
        /// </summary>
        private bool rTPMulticastFieldSpecified;
        private bool rTP_TCPField;
        private bool rTP_TCPFieldSpecified;
        private bool rTP_RTSP_TCPField;
        private bool rTP_RTSP_TCPFieldSpecified;
        private RealTimeStreamingCapabilitiesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool RTPMulticast
        {
            get { return this.rTPMulticastField; }
            set { this.rTPMulticastField = value; }
        }

        [XmlIgnore]
        public bool RTPMulticastSpecified
        {
            get { return this.rTPMulticastFieldSpecified; }
            set { this.rTPMulticastFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public bool RTP_TCP
        {
            get { return this.rTP_TCPField; }
            set { this.rTP_TCPField = value; }
        }

        [XmlIgnore]
        public bool RTP_TCPSpecified
        {
            get { return this.rTP_TCPFieldSpecified; }
            set { this.rTP_TCPFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public bool RTP_RTSP_TCP
        {
            get { return this.rTP_RTSP_TCPField; }
            set { this.rTP_RTSP_TCPField = value; }
        }

        [XmlIgnore]
        public bool RTP_RTSP_TCPSpecified
        {
            get { return this.rTP_RTSP_TCPFieldSpecified; }
            set { this.rTP_RTSP_TCPFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public RealTimeStreamingCapabilitiesExtension Extension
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

        protected override string XmlTypeName => "RealTimeStreamingCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attribute is named here, so every attribute is appended to anyAttrField and the
            // method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Example: RTP_TCP = true with RTP_TCPSpecified = false, and the other two flags set,
        /// writes RTPMulticast and RTP_RTSP_TCP but no RTP_TCP element. Extension is passed to
        /// WriteElement in every case.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.rTPMulticastFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTPMulticast", writer.ToXml(this.rTPMulticastField));
            }
            if (this.rTP_TCPFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTP_TCP", writer.ToXml(this.rTP_TCPField));
            }
            if (this.rTP_RTSP_TCPFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTP_RTSP_TCP", writer.ToXml(this.rTP_RTSP_TCPField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RealTimeStreamingCapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RTPMulticast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is parsed with reader.ToBoolean, and then the flag is raised so a
                    // later write emits the element again.
                    this.rTPMulticastField = reader.ToBoolean(reader.ReadElementText());
                    this.rTPMulticastFieldSpecified = true;
                    return true;
                case "RTP_TCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rTP_TCPField = reader.ToBoolean(reader.ReadElementText());
                    this.rTP_TCPFieldSpecified = true;
                    return true;
                case "RTP_RTSP_TCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rTP_RTSP_TCPField = reader.ToBoolean(reader.ReadElementText());
                    this.rTP_RTSP_TCPFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new RealTimeStreamingCapabilitiesExtension());
                    return true;
            }
            // Known names in a foreign namespace and unknown children return false, because this
            // class has no Any array to keep them in.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only anyAttrField is grown through Append, so it alone is passed to Trim.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
