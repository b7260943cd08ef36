/*
 * Maps the receiver service's Capabilities element to and from XML through the XmlContract
 * overrides below. Known attributes without a namespace are parsed into typed fields. Each
 * optional attribute has a companion Specified flag that the reader sets and the writer checks, so
 * an attribute is written back only if it was read or its flag was set by hand. Attributes and
 * child elements that the switch does not recognise are appended to AnyAttr or Any and written out
 * again, so extensions survive a read-write cycle.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Receiver
{
    /// <summary>
    /// Capabilities in http://www.onvif.org/ver10/receiver/wsdl.
    /// </summary>
    [XmlType("Capabilities", Namespace = "http://www.onvif.org/ver10/receiver/wsdl")]
    public class Capabilities : XmlContract
    {
        private XmlElement[] anyField;
        /// <summary>
        /// Value and flag go together: setting RTP_Multicast alone leaves RTP_MulticastSpecified
        /// false, and WriteXmlAttributes then leaves the attribute out.
        /// </summary>
        private bool rTP_MulticastField;
        private bool rTP_MulticastFieldSpecified;
        private bool rTP_TCPField;
        private bool rTP_TCPFieldSpecified;
        private bool rTP_RTSP_TCPField;
        private bool rTP_RTSP_TCPFieldSpecified;
        /// <summary>
        /// This value has no Specified flag, so it is always written; a fresh object that was never
        /// read writes the value 0.
        /// </summary>
        private int supportedReceiversField;
        private int maximumRTSPURILengthField;
        private bool maximumRTSPURILengthFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("RTP_Multicast")]
        public bool RTP_Multicast
        {
            get { return this.rTP_MulticastField; }
            set { this.rTP_MulticastField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore so the flag itself never appears in the XML; it only decides whether
        /// RTP_Multicast is written.
        /// </summary>
        [XmlIgnore]
        public bool RTP_MulticastSpecified
        {
            get { return this.rTP_MulticastFieldSpecified; }
            set { this.rTP_MulticastFieldSpecified = value; }
        }

        [XmlAttribute("RTP_TCP")]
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

        [XmlAttribute("RTP_RTSP_TCP")]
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

        [XmlAttribute("SupportedReceivers")]
        public int SupportedReceivers
        {
            get { return this.supportedReceiversField; }
            set { this.supportedReceiversField = value; }
        }

        [XmlAttribute("MaximumRTSPURILength")]
        public int MaximumRTSPURILength
        {
            get { return this.maximumRTSPURILengthField; }
            set { this.maximumRTSPURILengthField = value; }
        }

        [XmlIgnore]
        public bool MaximumRTSPURILengthSpecified
        {
            get { return this.maximumRTSPURILengthFieldSpecified; }
            set { this.maximumRTSPURILengthFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/receiver/wsdl";

        /// <summary>
        /// Attributes go out in this order: the typed ones first, then any unknown attributes kept
        /// in AnyAttr.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.rTP_MulticastFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_Multicast", writer.ToXml(this.rTP_MulticastField));
            }
            if (this.rTP_TCPFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_TCP", writer.ToXml(this.rTP_TCPField));
            }
            if (this.rTP_RTSP_TCPFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_RTSP_TCP", writer.ToXml(this.rTP_RTSP_TCPField));
            }
            writer.WriteAttributeString(null, "SupportedReceivers", writer.ToXml(this.supportedReceiversField));
            if (this.maximumRTSPURILengthFieldSpecified)
            {
                writer.WriteAttributeString(null, "MaximumRTSPURILength", writer.ToXml(this.maximumRTSPURILengthField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace can match a known name. An attribute with a
            // matching local name in some other namespace skips the switch and goes to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "RTP_Multicast":
                        // Parsing also sets the flag, so an attribute that was read is written
                        // back even when its value is false.
                        this.rTP_MulticastField = reader.ToBoolean(reader.AttributeValue);
                        this.rTP_MulticastFieldSpecified = true;
                        return true;
                    case "RTP_TCP":
                        this.rTP_TCPField = reader.ToBoolean(reader.AttributeValue);
                        this.rTP_TCPFieldSpecified = true;
                        return true;
                    case "RTP_RTSP_TCP":
                        this.rTP_RTSP_TCPField = reader.ToBoolean(reader.AttributeValue);
                        this.rTP_RTSP_TCPFieldSpecified = true;
                        return true;
                    case "SupportedReceivers":
                        this.supportedReceiversField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "MaximumRTSPURILength":
                        this.maximumRTSPURILengthField = reader.ToInt32(reader.AttributeValue);
                        this.maximumRTSPURILengthFieldSpecified = true;
                        return true;
                }
            }
            // Unmatched unqualified names and all namespaced attributes reach this line. Append
            // takes the array by ref, so it may replace it with a longer one. The method returns
            // true on every path, including this one.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The content is only the preserved extension elements, because this type has no typed
            // child elements.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No child element is matched by name here, so every one is stored in Any for writing
            // back.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs after reading ends. Both arrays are passed by ref, so Trim can replace
            // them after the Append calls above have built them up.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
