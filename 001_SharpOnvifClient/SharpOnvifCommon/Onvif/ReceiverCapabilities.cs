/*
 * Carries receiver capabilities: a service address, three transport flags and two integer limits,
 * mapped through the XmlContract hooks. WriteXmlContent converts each bool and int to text with
 * writer.ToXml and writes the six named elements in their Order sequence, before any extension
 * elements. ReadXmlElement reverses this with reader.ToBoolean and reader.ToInt32, keyed on local
 * name and schema namespace, and diverts anything else into Any. No attribute is matched by name,
 * so all of them collect in AnyAttr, and EndXmlRead trims both arrays at the end.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReceiverCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ReceiverCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ReceiverCapabilities : XmlContract
    {
        private string xAddrField;
        /// <summary>
        /// Value-type fields default to false and 0, so a missing element leaves them at those
        /// values, and they are passed to the writer on every call.
        /// </summary>
        private bool rTP_MulticastField;
        private bool rTP_TCPField;
        private bool rTP_RTSP_TCPField;
        /// <summary>
        /// SupportedReceivers and MaximumRTSPURILength are read as Int32, and this class applies no
        /// range check, so zero or negative values pass through unchanged.
        /// </summary>
        private int supportedReceiversField;
        private int maximumRTSPURILengthField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public bool RTP_Multicast
        {
            get { return this.rTP_MulticastField; }
            set { this.rTP_MulticastField = value; }
        }

        [XmlElement(Order = 2)]
        public bool RTP_TCP
        {
            get { return this.rTP_TCPField; }
            set { this.rTP_TCPField = value; }
        }

        [XmlElement(Order = 3)]
        public bool RTP_RTSP_TCP
        {
            get { return this.rTP_RTSP_TCPField; }
            set { this.rTP_RTSP_TCPField = value; }
        }

        [XmlElement(Order = 4)]
        public int SupportedReceivers
        {
            get { return this.supportedReceiversField; }
            set { this.supportedReceiversField = value; }
        }

        [XmlElement(Order = 5)]
        public int MaximumRTSPURILength
        {
            get { return this.maximumRTSPURILengthField; }
            set { this.maximumRTSPURILengthField = value; }
        }

        [XmlAnyElement(Order = 6)]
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

        protected override string XmlTypeName => "ReceiverCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// No named attributes exist, so only the catch-all attributes are written.
        /// </summary>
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
            // The calls run in the same sequence as the Order values 0 to 6, which fixes the order
            // of the children in the output.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            // Booleans and integers are turned into text by writer.ToXml and read back by the
            // matching reader.ToBoolean and reader.ToInt32.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTP_Multicast", writer.ToXml(this.rTP_MulticastField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTP_TCP", writer.ToXml(this.rTP_TCPField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RTP_RTSP_TCP", writer.ToXml(this.rTP_RTSP_TCPField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SupportedReceivers", writer.ToXml(this.supportedReceiversField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaximumRTSPURILength", writer.ToXml(this.maximumRTSPURILengthField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case matches the local name first and then checks the namespace. A name match
            // in a foreign namespace breaks out and falls to the Any collection: an RTP_TCP
            // element from another namespace is kept as raw XML rather than parsed as the flag.
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "RTP_Multicast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element's text is read first and then converted, and a repeated
                    // RTP_Multicast element overwrites the earlier value.
                    this.rTP_MulticastField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "RTP_TCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rTP_TCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "RTP_RTSP_TCP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rTP_RTSP_TCPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SupportedReceivers":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.supportedReceiversField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "MaximumRTSPURILength":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maximumRTSPURILengthField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Every element not taken above is stored here, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after the last child, once no more Append calls can follow.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
