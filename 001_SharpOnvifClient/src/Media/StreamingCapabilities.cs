/*
 * Describes streaming capabilities as five optional boolean attributes plus open-ended extra
 * attributes and child elements. Each flag has a value field and a Specified field.
 * WriteXmlAttributes emits an attribute only when its Specified field is true, and
 * ReadXmlAttribute sets both fields together when it meets an unqualified attribute of that name.
 * Attributes and elements it does not recognise are appended to anyAttrField and anyField, which
 * the write overrides pass back to the writer. The EndXmlRead override passes both arrays to Trim.
 */
namespace SharpOnvifClient.Media
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class StreamingCapabilities : XmlContract
    {
        private XmlElement[] anyField;

        /// <summary>
        /// Value of the RTPMulticast attribute. It is serialised only when
        /// rTPMulticastFieldSpecified is true, so false here with that flag unset means the
        /// attribute is omitted on write.
        /// </summary>
        private bool rTPMulticastField;

        /// <summary>
        /// Set to true by ReadXmlAttribute when RTPMulticast is read. The same pairing of value and
        /// Specified field holds for each of the four flags below.
        /// </summary>
        private bool rTPMulticastFieldSpecified;

        private bool rTP_TCPField;

        private bool rTP_TCPFieldSpecified;

        private bool rTP_RTSP_TCPField;

        private bool rTP_RTSP_TCPFieldSpecified;

        private bool nonAggregateControlField;

        private bool nonAggregateControlFieldSpecified;

        private bool noRTSPStreamingField;

        private bool noRTSPStreamingFieldSpecified;

        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order=0)]
        public XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [XmlAttribute()]
        public bool RTPMulticast
        {
            get
            {
                return this.rTPMulticastField;
            }
            set
            {
                this.rTPMulticastField = value;
            }
        }

        /// <summary>
        /// Not tied to the RTPMulticast setter. Assigning RTPMulticast = true alone writes nothing;
        /// the caller must also set RTPMulticastSpecified = true for the attribute to appear.
        /// </summary>
        [XmlIgnore()]
        public bool RTPMulticastSpecified
        {
            get
            {
                return this.rTPMulticastFieldSpecified;
            }
            set
            {
                this.rTPMulticastFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool RTP_TCP
        {
            get
            {
                return this.rTP_TCPField;
            }
            set
            {
                this.rTP_TCPField = value;
            }
        }

        [XmlIgnore()]
        public bool RTP_TCPSpecified
        {
            get
            {
                return this.rTP_TCPFieldSpecified;
            }
            set
            {
                this.rTP_TCPFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool RTP_RTSP_TCP
        {
            get
            {
                return this.rTP_RTSP_TCPField;
            }
            set
            {
                this.rTP_RTSP_TCPField = value;
            }
        }

        [XmlIgnore()]
        public bool RTP_RTSP_TCPSpecified
        {
            get
            {
                return this.rTP_RTSP_TCPFieldSpecified;
            }
            set
            {
                this.rTP_RTSP_TCPFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool NonAggregateControl
        {
            get
            {
                return this.nonAggregateControlField;
            }
            set
            {
                this.nonAggregateControlField = value;
            }
        }

        [XmlIgnore()]
        public bool NonAggregateControlSpecified
        {
            get
            {
                return this.nonAggregateControlFieldSpecified;
            }
            set
            {
                this.nonAggregateControlFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool NoRTSPStreaming
        {
            get
            {
                return this.noRTSPStreamingField;
            }
            set
            {
                this.noRTSPStreamingField = value;
            }
        }

        [XmlIgnore()]
        public bool NoRTSPStreamingSpecified
        {
            get
            {
                return this.noRTSPStreamingFieldSpecified;
            }
            set
            {
                this.noRTSPStreamingFieldSpecified = value;
            }
        }

        [XmlAnyAttribute()]
        public XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }
        
        /// <summary>
        /// Returns the fixed type name; XmlTypeNamespace below supplies the matching media
        /// namespace.
        /// </summary>
        protected override string XmlTypeName
        {
            get
            {
                return "StreamingCapabilities";
            }
        }
        
        protected override string XmlTypeNamespace
        {
            get
            {
                return "http://www.onvif.org/ver10/media/wsdl";
            }
        }
        
        /// <summary>
        /// Attributes are written in no namespace and in a fixed order: the flags whose Specified
        /// field is true come first, then the extra attributes. For example, with RTP_TCP = true
        /// and only RTP_TCPSpecified set, the output carries RTP_TCP and no other flag attribute.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.rTPMulticastFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTPMulticast", writer.ToXml(this.rTPMulticastField));
            }
            if (this.rTP_TCPFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_TCP", writer.ToXml(this.rTP_TCPField));
            }
            if (this.rTP_RTSP_TCPFieldSpecified)
            {
                writer.WriteAttributeString(null, "RTP_RTSP_TCP", writer.ToXml(this.rTP_RTSP_TCPField));
            }
            if (this.nonAggregateControlFieldSpecified)
            {
                writer.WriteAttributeString(null, "NonAggregateControl", writer.ToXml(this.nonAggregateControlField));
            }
            if (this.noRTSPStreamingFieldSpecified)
            {
                writer.WriteAttributeString(null, "NoRTSPStreaming", writer.ToXml(this.noRTSPStreamingField));
            }
            // Called even when no flag is specified, so extra attributes captured on read are
            // still passed to the writer.
            writer.WriteAnyAttributes(this.anyAttrField);
        }
        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
        }
        
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each known flag is accepted only without a namespace. A namespaced attribute with a
            // known local name, such as a prefixed RTP_TCP, breaks out of the switch and is stored
            // in anyAttrField like any unknown attribute.
            switch (reader.LocalName)
            {
            case "RTPMulticast":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.rTPMulticastField = reader.ToBoolean(reader.AttributeValue);
                    // Recording that the attribute was present is what lets WriteXmlAttributes
                    // emit it again. A read value of false still counts as specified.
                    this.rTPMulticastFieldSpecified = true;
                    return true;
                }
                break;
            case "RTP_TCP":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.rTP_TCPField = reader.ToBoolean(reader.AttributeValue);
                    this.rTP_TCPFieldSpecified = true;
                    return true;
                }
                break;
            case "RTP_RTSP_TCP":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.rTP_RTSP_TCPField = reader.ToBoolean(reader.AttributeValue);
                    this.rTP_RTSP_TCPFieldSpecified = true;
                    return true;
                }
                break;
            case "NonAggregateControl":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.nonAggregateControlField = reader.ToBoolean(reader.AttributeValue);
                    this.nonAggregateControlFieldSpecified = true;
                    return true;
                }
                break;
            case "NoRTSPStreaming":
                if (string.IsNullOrEmpty(reader.NamespaceUri))
                {
                    this.noRTSPStreamingField = reader.ToBoolean(reader.AttributeValue);
                    this.noRTSPStreamingFieldSpecified = true;
                    return true;
                }
                break;
            }
            // Reached by every attribute not claimed above, so this method returns true for all
            // attributes and never rejects one.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }
        
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Every child element is kept as raw XML, since this type defines no named child
            // elements.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }
        
        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays go through Trim, the element array first and then the attribute array,
            // each passed by reference so it can be replaced.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
