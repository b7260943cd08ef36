/*
 * Maps the multicast audio decoder capabilities to and from XML in the ver20 media namespace. Its
 * data is carried in three optional boolean attributes, MulticastAudioDecoder, SRTP and IPv6. Each
 * is written only when its Specified flag is set, and each flag is set whenever its attribute is
 * read. The element content holds nothing of its own: every child element, whatever its name or
 * namespace, is gathered into Any on read and written back from Any. Extra attributes go into
 * AnyAttr, and both arrays are passed to Trim once reading ends.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class MulticastAudioDecoderCapabilities : XmlContract
    {
        private System.Xml.XmlElement[] anyField;

        private bool multicastAudioDecoderField;

        /// <summary>
        /// Paired flag for MulticastAudioDecoder; leaving it false drops the attribute on write
        /// even when the value is true.
        /// </summary>
        private bool multicastAudioDecoderFieldSpecified;

        private bool sRTPField;

        /// <summary>
        /// Same presence rule for SRTP.
        /// </summary>
        private bool sRTPFieldSpecified;

        private bool iPv6Field;

        /// <summary>
        /// Same presence rule for IPv6.
        /// </summary>
        private bool iPv6FieldSpecified;

        private System.Xml.XmlAttribute[] anyAttrField;

        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MulticastAudioDecoder
        {
            get
            {
                return this.multicastAudioDecoderField;
            }
            set
            {
                this.multicastAudioDecoderField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MulticastAudioDecoderSpecified
        {
            get
            {
                return this.multicastAudioDecoderFieldSpecified;
            }
            set
            {
                this.multicastAudioDecoderFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SRTP
        {
            get
            {
                return this.sRTPField;
            }
            set
            {
                this.sRTPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SRTPSpecified
        {
            get
            {
                return this.sRTPFieldSpecified;
            }
            set
            {
                this.sRTPFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IPv6
        {
            get
            {
                return this.iPv6Field;
            }
            set
            {
                this.iPv6Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IPv6Specified
        {
            get
            {
                return this.iPv6FieldSpecified;
            }
            set
            {
                this.iPv6FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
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

        protected override string XmlTypeName => "MulticastAudioDecoderCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

        /// <summary>
        /// Each of the three attributes is checked on its own; for example, setting only
        /// SRTPSpecified writes just SRTP, followed by any extra attributes.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.multicastAudioDecoderFieldSpecified)
            {
                writer.WriteAttributeString(null, "MulticastAudioDecoder", writer.ToXml(this.multicastAudioDecoderField));
            }

            if (this.sRTPFieldSpecified)
            {
                writer.WriteAttributeString(null, "SRTP", writer.ToXml(this.sRTPField));
            }

            if (this.iPv6FieldSpecified)
            {
                writer.WriteAttributeString(null, "IPv6", writer.ToXml(this.iPv6Field));
            }

            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // With no named child elements, the content consists only of what Any holds.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Matches only unqualified attributes; the value goes through ToBoolean, and the
                // flag is set so a round trip writes it back.
                case "MulticastAudioDecoder" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.multicastAudioDecoderField = reader.ToBoolean(reader.AttributeValue);
                    this.multicastAudioDecoderFieldSpecified = true;
                    return true;
                }

                case "SRTP" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.sRTPField = reader.ToBoolean(reader.AttributeValue);
                    this.sRTPFieldSpecified = true;
                    return true;
                }

                case "IPv6" when string.IsNullOrEmpty(reader.NamespaceUri):
                {
                    this.iPv6Field = reader.ToBoolean(reader.AttributeValue);
                    this.iPv6FieldSpecified = true;
                    return true;
                }
            }

            // Anything else, including these names in a namespace, is kept in AnyAttr, and
            // returning true marks it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // No element is matched by name, so every child element lands in Any in document
            // order.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays grown by Append during the read are handed to Trim here.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
