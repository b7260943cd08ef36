/*
 * Maps the ONVIF VideoEncoderConfigurationOptions type onto a class serialized either by
 * XmlSerializer attributes or by hand-written overrides of XmlContract. It holds a quality range,
 * option objects for JPEG, MPEG4 and H264, an extension object, and an optional
 * GuaranteedFrameRateSupported flag. Writing emits the flag attribute only when it is specified,
 * then any extra attributes, then the five child elements in declared order. Reading keeps every
 * unmatched attribute in AnyAttr. An unmatched element is not kept: ReadXmlElement returns false
 * and leaves it to the caller. None of the overrides call into the base.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoderConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoEncoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoderConfigurationOptions : XmlContract
    {
        private IntRange qualityRangeField;
        private JpegOptions jPEGField;
        private Mpeg4Options mPEG4Field;
        private H264Options h264Field;
        private VideoEncoderOptionsExtension extensionField;
        private bool guaranteedFrameRateSupportedField;
        /// <summary>
        /// Records whether GuaranteedFrameRateSupported was present. It is set when the attribute
        /// is read and checked before it is written, so a false value is emitted only while this is
        /// true.
        /// </summary>
        private bool guaranteedFrameRateSupportedFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public IntRange QualityRange
        {
            get { return this.qualityRangeField; }
            set { this.qualityRangeField = value; }
        }

        [XmlElement(Order = 1)]
        public JpegOptions JPEG
        {
            get { return this.jPEGField; }
            set { this.jPEGField = value; }
        }

        [XmlElement(Order = 2)]
        public Mpeg4Options MPEG4
        {
            get { return this.mPEG4Field; }
            set { this.mPEG4Field = value; }
        }

        [XmlElement(Order = 3)]
        public H264Options H264
        {
            get { return this.h264Field; }
            set { this.h264Field = value; }
        }

        [XmlElement(Order = 4)]
        public VideoEncoderOptionsExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("GuaranteedFrameRateSupported")]
        public bool GuaranteedFrameRateSupported
        {
            get { return this.guaranteedFrameRateSupportedField; }
            set { this.guaranteedFrameRateSupportedField = value; }
        }

        /// <summary>
        /// Under the XmlSerializer "Specified" convention this gates the attribute. Code that
        /// assigns GuaranteedFrameRateSupported must also set this to true for it to be written.
        /// </summary>
        [XmlIgnore]
        public bool GuaranteedFrameRateSupportedSpecified
        {
            get { return this.guaranteedFrameRateSupportedFieldSpecified; }
            set { this.guaranteedFrameRateSupportedFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoEncoderConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Example: an object read from GuaranteedFrameRateSupported="true" has the flag set
            // and writes the attribute back. A new object writes none.
            if (this.guaranteedFrameRateSupportedFieldSpecified)
            {
                writer.WriteAttributeString(null, "GuaranteedFrameRateSupported", writer.ToXml(this.guaranteedFrameRateSupportedField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Namespace-qualified attributes never match here and go to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "GuaranteedFrameRateSupported":
                        this.guaranteedFrameRateSupportedField = reader.ToBoolean(reader.AttributeValue);
                        this.guaranteedFrameRateSupportedFieldSpecified = true;
                        return true;
                }
            }
            // All unmatched attributes are retained, so attribute reading always reports success.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements go out in the Order 0 to 4 sequence declared on the properties. There is no
            // catch-all element array to write.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "QualityRange", this.qualityRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "JPEG", this.jPEGField, "http://www.onvif.org/ver10/schema", "JpegOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MPEG4", this.mPEG4Field, "http://www.onvif.org/ver10/schema", "Mpeg4Options");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "H264", this.h264Field, "http://www.onvif.org/ver10/schema", "H264Options");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoEncoderOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A known name in the wrong namespace breaks out of the switch and reaches the false
            // return, exactly like an unknown name.
            switch (reader.LocalName)
            {
                case "QualityRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated QualityRange element replaces the earlier object; the same holds
                    // for the other cases.
                    this.qualityRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "JPEG":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.jPEGField = reader.ReadElementObject(() => new JpegOptions());
                    return true;
                case "MPEG4":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mPEG4Field = reader.ReadElementObject(() => new Mpeg4Options());
                    return true;
                case "H264":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.h264Field = reader.ReadElementObject(() => new H264Options());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoEncoderOptionsExtension());
                    return true;
            }
            // Unlike the attribute path, an unrecognized element is not stored; returning false
            // hands it back to the caller.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is passed to reader.Trim, since this type keeps no unknown elements.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
