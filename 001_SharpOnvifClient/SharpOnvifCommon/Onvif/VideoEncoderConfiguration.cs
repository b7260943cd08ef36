/*
 * Maps the ONVIF VideoEncoderConfiguration schema type onto a class that serializes two ways:
 * through XmlSerializer attributes, and through hand-written IXmlWriter/IXmlReader overrides of
 * its ConfigurationEntity base. On write, attributes go out first: the base's, then
 * GuaranteedFrameRate only when flagged as specified, then any extra attributes. Base content
 * follows, then the eight schema elements in their declared order, and unrecognized elements last.
 * On read, each attribute and child element is offered to the base first, then matched by local
 * name and schema namespace. Anything left over is kept in AnyAttr or Any rather than dropped, so
 * it can be written back. EndXmlRead finishes by passing both catch-all arrays to reader.Trim
 * after the base's own end step.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoderConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoEncoderConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoderConfiguration : ConfigurationEntity
    {
        private VideoEncoding encodingField;
        private VideoResolution resolutionField;
        private float qualityField;
        private VideoRateControl rateControlField;
        private Mpeg4Configuration mPEG4Field;
        private H264Configuration h264Field;
        private MulticastConfiguration multicastField;
        private string sessionTimeoutField;
        private bool guaranteedFrameRateField;
        /// <summary>
        /// Pairs with guaranteedFrameRateField, since the bool alone cannot tell "false" from "not
        /// given". It is set to true when the attribute is read, and WriteXmlAttributes emits the
        /// attribute only while it is true.
        /// </summary>
        private bool guaranteedFrameRateFieldSpecified;
        /// <summary>
        /// Receives every child element this type does not match, including known names that arrive
        /// in another namespace.
        /// </summary>
        private XmlElement[] anyField;
        /// <summary>
        /// Receives every attribute that neither the base nor the GuaranteedFrameRate case claims.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public VideoEncoding Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoResolution Resolution
        {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }

        [XmlElement(Order = 2)]
        public float Quality
        {
            get { return this.qualityField; }
            set { this.qualityField = value; }
        }

        [XmlElement(Order = 3)]
        public VideoRateControl RateControl
        {
            get { return this.rateControlField; }
            set { this.rateControlField = value; }
        }

        [XmlElement(Order = 4)]
        public Mpeg4Configuration MPEG4
        {
            get { return this.mPEG4Field; }
            set { this.mPEG4Field = value; }
        }

        [XmlElement(Order = 5)]
        public H264Configuration H264
        {
            get { return this.h264Field; }
            set { this.h264Field = value; }
        }

        [XmlElement(Order = 6)]
        public MulticastConfiguration Multicast
        {
            get { return this.multicastField; }
            set { this.multicastField = value; }
        }

        [XmlElement(Order = 7)]
        public string SessionTimeout
        {
            get { return this.sessionTimeoutField; }
            set { this.sessionTimeoutField = value; }
        }

        [XmlAnyElement(Order = 8)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("GuaranteedFrameRate")]
        public bool GuaranteedFrameRate
        {
            get { return this.guaranteedFrameRateField; }
            set { this.guaranteedFrameRateField = value; }
        }

        /// <summary>
        /// Follows the XmlSerializer "Specified" convention and is not itself serialized. A caller
        /// setting GuaranteedFrameRate must also set this to true, or neither serializer path
        /// writes the attribute.
        /// </summary>
        [XmlIgnore]
        public bool GuaranteedFrameRateSpecified
        {
            get { return this.guaranteedFrameRateFieldSpecified; }
            set { this.guaranteedFrameRateFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoEncoderConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            // Example: after reading GuaranteedFrameRate="false" the flag is true, so the
            // attribute is written back as false. A freshly created object has the flag false and
            // writes nothing.
            if (this.guaranteedFrameRateFieldSpecified)
            {
                writer.WriteAttributeString(null, "GuaranteedFrameRate", writer.ToXml(this.guaranteedFrameRateField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base gets first claim on every attribute; only what it declines is examined
            // here.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Only an unqualified attribute can match GuaranteedFrameRate. A same-named attribute
            // in any namespace falls through to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "GuaranteedFrameRate":
                        this.guaranteedFrameRateField = reader.ToBoolean(reader.AttributeValue);
                        this.guaranteedFrameRateFieldSpecified = true;
                        return true;
                }
            }
            // Every attribute not claimed above is kept, so this method always returns true. The
            // field is passed by ref so Append can replace the array.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content is written before this type's own elements, as XML Schema requires for
            // an extended type's sequence.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", EnumXml.ToXml(this.encodingField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Resolution", this.resolutionField, "http://www.onvif.org/ver10/schema", "VideoResolution");
            // Quality has no specified flag, so it is always written, including a default of 0.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Quality", writer.ToXml(this.qualityField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "RateControl", this.rateControlField, "http://www.onvif.org/ver10/schema", "VideoRateControl");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MPEG4", this.mPEG4Field, "http://www.onvif.org/ver10/schema", "Mpeg4Configuration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "H264", this.h264Field, "http://www.onvif.org/ver10/schema", "H264Configuration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Multicast", this.multicastField, "http://www.onvif.org/ver10/schema", "MulticastConfiguration");
            // SessionTimeout is stored and written as a raw string with no conversion on either
            // path.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SessionTimeout", this.sessionTimeoutField);
            // Unrecognized elements collected while reading are written last, matching the Order =
            // 8 position of Any.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            // Each known name is accepted only in the ONVIF schema namespace. A mismatch breaks
            // out of the switch, and the element is stored in Any instead. Example: an Encoding
            // element in a vendor namespace leaves encodingField unchanged and is appended to Any.
            // A repeated known element overwrites the earlier value, so the last one wins.
            switch (reader.LocalName)
            {
                case "Encoding":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml.ParseVideoEncoding converts the text; it is the reading counterpart
                    // of EnumXml.ToXml used in WriteXmlContent.
                    this.encodingField = EnumXml.ParseVideoEncoding(reader.ReadElementText());
                    return true;
                case "Resolution":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda supplies the fresh instance that ReadElementObject fills
                    // and returns.
                    this.resolutionField = reader.ReadElementObject(() => new VideoResolution());
                    return true;
                case "Quality":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // reader.ToSingle parses the text that writer.ToXml produced for the float on
                    // the write path.
                    this.qualityField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "RateControl":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.rateControlField = reader.ReadElementObject(() => new VideoRateControl());
                    return true;
                case "MPEG4":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mPEG4Field = reader.ReadElementObject(() => new Mpeg4Configuration());
                    return true;
                case "H264":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.h264Field = reader.ReadElementObject(() => new H264Configuration());
                    return true;
                case "Multicast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.multicastField = reader.ReadElementObject(() => new MulticastConfiguration());
                    return true;
                case "SessionTimeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sessionTimeoutField = reader.ReadElementText();
                    return true;
            }
            // Unknown and wrong-namespace elements are always consumed into Any, so this method
            // never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Both arrays built by Append during reading are handed to reader.Trim after the
            // base's end step.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
