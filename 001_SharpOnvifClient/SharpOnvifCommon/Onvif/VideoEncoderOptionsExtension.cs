/*
 * Maps the ONVIF VideoEncoderOptionsExtension type: a catch-all element list plus JpegOptions2,
 * Mpeg4Options2 and H264Options2 objects and a nested VideoEncoderOptionsExtension2. Reading
 * matches those four by local name and schema namespace and stores every other element in Any.
 * Writing emits Any first and the named elements after, following the declared Order. Because the
 * two paths order elements differently, an unknown element that followed H264 in the input is
 * written before JPEG on output. This type's overrides handle no attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoderOptionsExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoEncoderOptionsExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoderOptionsExtension : XmlContract
    {
        private JpegOptions2 jPEGField;
        private Mpeg4Options2 mPEG4Field;
        private H264Options2 h264Field;
        private VideoEncoderOptionsExtension2 extensionField;
        /// <summary>
        /// Holds every child element that ReadXmlElement does not match, including known names in
        /// another namespace.
        /// </summary>
        private XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public JpegOptions2 JPEG
        {
            get { return this.jPEGField; }
            set { this.jPEGField = value; }
        }

        [XmlElement(Order = 2)]
        public Mpeg4Options2 MPEG4
        {
            get { return this.mPEG4Field; }
            set { this.mPEG4Field = value; }
        }

        [XmlElement(Order = 3)]
        public H264Options2 H264
        {
            get { return this.h264Field; }
            set { this.h264Field = value; }
        }

        [XmlElement(Order = 4)]
        public VideoEncoderOptionsExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "VideoEncoderOptionsExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Any has Order = 0, so unknown elements are written before the named ones, whatever
            // their position when read.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "JPEG", this.jPEGField, "http://www.onvif.org/ver10/schema", "JpegOptions2");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MPEG4", this.mPEG4Field, "http://www.onvif.org/ver10/schema", "Mpeg4Options2");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "H264", this.h264Field, "http://www.onvif.org/ver10/schema", "H264Options2");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoEncoderOptionsExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Example: an H264 element outside the ONVIF schema namespace breaks out of the switch
            // and is appended to Any, leaving h264Field untouched. A repeated matched element
            // overwrites the earlier object.
            switch (reader.LocalName)
            {
                case "JPEG":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.jPEGField = reader.ReadElementObject(() => new JpegOptions2());
                    return true;
                case "MPEG4":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mPEG4Field = reader.ReadElementObject(() => new Mpeg4Options2());
                    return true;
                case "H264":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.h264Field = reader.ReadElementObject(() => new H264Options2());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoEncoderOptionsExtension2());
                    return true;
            }
            // Every unmatched element is kept here, so this method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The catch-all array built by Append is passed to reader.Trim at the end of reading.
            reader.Trim(ref this.anyField);
        }
    }
}
