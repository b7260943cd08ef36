/*
 * Maps the replay service's Capabilities element to and from XML through the XmlContract
 * overrides. ReversePlayback and RTP_RTSP_TCP are optional booleans paired with Specified flags
 * that reading sets and writing checks. SessionTimeoutRange and RTSPWebSocketUri have no flag and
 * are passed to the writer on every call. SessionTimeoutRange is held as a string array that
 * SplitList builds from the attribute text and JoinList turns back into one attribute value.
 * Unrecognised attributes and all child elements are kept in AnyAttr and Any and written back
 * after the typed data.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Replay
{
    /// <summary>
    /// Capabilities in http://www.onvif.org/ver10/replay/wsdl.
    /// </summary>
    [XmlType("Capabilities", Namespace = "http://www.onvif.org/ver10/replay/wsdl")]
    public class Capabilities : XmlContract
    {
        private XmlElement[] anyField;
        private bool reversePlaybackField;
        private bool reversePlaybackFieldSpecified;
        /// <summary>
        /// The list is stored as separate items, but it travels as one attribute, split on read and
        /// joined on write by the reader and writer helpers.
        /// </summary>
        private string[] sessionTimeoutRangeField;
        private bool rTP_RTSP_TCPField;
        private bool rTP_RTSP_TCPFieldSpecified;
        private string rTSPWebSocketUriField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("ReversePlayback")]
        public bool ReversePlayback
        {
            get { return this.reversePlaybackField; }
            set { this.reversePlaybackField = value; }
        }

        [XmlIgnore]
        public bool ReversePlaybackSpecified
        {
            get { return this.reversePlaybackFieldSpecified; }
            set { this.reversePlaybackFieldSpecified = value; }
        }

        [XmlAttribute("SessionTimeoutRange")]
        public string[] SessionTimeoutRange
        {
            get { return this.sessionTimeoutRangeField; }
            set { this.sessionTimeoutRangeField = value; }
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

        [XmlAttribute("RTSPWebSocketUri")]
        public string RTSPWebSocketUri
        {
            get { return this.rTSPWebSocketUriField; }
            set { this.rTSPWebSocketUriField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/replay/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.reversePlaybackFieldSpecified)
            {
                writer.WriteAttributeString(null, "ReversePlayback", writer.ToXml(this.reversePlaybackField));
            }
            // This is written on every call with no flag check, so whatever JoinList makes of the
            // current array is always passed on.
            writer.WriteAttributeString(null, "SessionTimeoutRange", writer.JoinList(this.sessionTimeoutRangeField));
            if (this.rTP_RTSP_TCPFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_RTSP_TCP", writer.ToXml(this.rTP_RTSP_TCPField));
            }
            // The raw string is passed as is; unlike the booleans it needs no ToXml conversion and
            // has no Specified flag.
            writer.WriteAttributeString(null, "RTSPWebSocketUri", this.rTSPWebSocketUriField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Known names match only when the attribute has no namespace; a namespaced attribute
            // with the same local name goes to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "ReversePlayback":
                        this.reversePlaybackField = reader.ToBoolean(reader.AttributeValue);
                        this.reversePlaybackFieldSpecified = true;
                        return true;
                    case "SessionTimeoutRange":
                        // The assignment replaces any earlier array outright instead of appending
                        // to it, so a repeated attribute keeps only its last value.
                        this.sessionTimeoutRangeField = reader.SplitList(reader.AttributeValue);
                        return true;
                    case "RTP_RTSP_TCP":
                        this.rTP_RTSP_TCPField = reader.ToBoolean(reader.AttributeValue);
                        this.rTP_RTSP_TCPFieldSpecified = true;
                        return true;
                    case "RTSPWebSocketUri":
                        // The value is kept verbatim, with no parsing.
                        this.rTSPWebSocketUriField = reader.AttributeValue;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No child element is matched by name, so every one is kept in Any and written back by
            // WriteXmlContent.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // This runs once reading is done. Both overflow arrays go by ref, so Trim may replace
            // what the Append calls produced.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
