/*
 * Maps the ONVIF schema VideoDecoderConfigurationOptions type. It holds JpegDecOptions,
 * H264DecOptions, Mpeg4DecOptions and an Extension element, each parsed into its own object.
 * Unknown attributes are collected into AnyAttr. Unlike the sibling types, there is no Any element
 * array: ReadXmlElement returns false for any child it does not recognize, and EndXmlRead trims
 * only the attribute array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoDecoderConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoDecoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoDecoderConfigurationOptions : XmlContract
    {
        private JpegDecOptions jpegDecOptionsField;
        private H264DecOptions h264DecOptionsField;
        private Mpeg4DecOptions mpeg4DecOptionsField;
        private VideoDecoderConfigurationOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public JpegDecOptions JpegDecOptions
        {
            get { return this.jpegDecOptionsField; }
            set { this.jpegDecOptionsField = value; }
        }

        [XmlElement(Order = 1)]
        public H264DecOptions H264DecOptions
        {
            get { return this.h264DecOptionsField; }
            set { this.h264DecOptionsField = value; }
        }

        [XmlElement(Order = 2)]
        public Mpeg4DecOptions Mpeg4DecOptions
        {
            get { return this.mpeg4DecOptionsField; }
            set { this.mpeg4DecOptionsField = value; }
        }

        [XmlElement(Order = 3)]
        public VideoDecoderConfigurationOptionsExtension Extension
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

        protected override string XmlTypeName => "VideoDecoderConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The type declares no named attributes, so every attribute is appended to AnyAttr and
            // this method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The four children are written in the declared Order, and each field is handed to
            // WriteElement as it stands, null included.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "JpegDecOptions", this.jpegDecOptionsField, "http://www.onvif.org/ver10/schema", "JpegDecOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "H264DecOptions", this.h264DecOptionsField, "http://www.onvif.org/ver10/schema", "H264DecOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Mpeg4DecOptions", this.mpeg4DecOptionsField, "http://www.onvif.org/ver10/schema", "Mpeg4DecOptions");
            // The last two arguments match the child class's XmlTypeNamespace and XmlTypeName. For
            // Extension these differ from the element name: the element is Extension, the type is
            // VideoDecoderConfigurationOptionsExtension.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoDecoderConfigurationOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "JpegDecOptions":
                    // A JpegDecOptions element outside the ONVIF schema namespace breaks out of
                    // the switch and reaches the return false below.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda creates a new JpegDecOptions for ReadElementObject. A
                    // repeated element replaces the field's earlier value.
                    this.jpegDecOptionsField = reader.ReadElementObject(() => new JpegDecOptions());
                    return true;
                case "H264DecOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.h264DecOptionsField = reader.ReadElementObject(() => new H264DecOptions());
                    return true;
                case "Mpeg4DecOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mpeg4DecOptionsField = reader.ReadElementObject(() => new Mpeg4DecOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoDecoderConfigurationOptionsExtension());
                    return true;
            }
            // Unrecognized children are not stored anywhere on this object. This includes an
            // element with one of the four names in a foreign namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // AnyAttr is the only array filled with reader.Append here, so it is the only one
            // trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
