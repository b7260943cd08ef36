/*
 * Reads and writes the schema's VideoSource, layered on DeviceEntity: a float Framerate and three
 * nested objects, Resolution, Imaging and Extension, as ordered child elements, plus a catch-all
 * array for unknown attributes. Each read and write step first delegates to the base class, so
 * base attributes and elements come before this type's own. Nested objects are read through
 * ReadElementObject with a factory that builds a fresh VideoResolution, ImagingSettings or
 * VideoSourceExtension. They are written through WriteElement together with their schema type
 * name. Unknown attributes are captured, but unknown child elements are not.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSource in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSource", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSource : DeviceEntity
    {
        private float framerateField;
        private VideoResolution resolutionField;
        private ImagingSettings imagingField;
        private VideoSourceExtension extensionField;
        /// <summary>
        /// The only catch-all array on this type; there is no Any array for elements.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public float Framerate
        {
            get { return this.framerateField; }
            set { this.framerateField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoResolution Resolution
        {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }

        [XmlElement(Order = 2)]
        public ImagingSettings Imaging
        {
            get { return this.imagingField; }
            set { this.imagingField = value; }
        }

        [XmlElement(Order = 3)]
        public VideoSourceExtension Extension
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

        protected override string XmlTypeName => "VideoSource";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Any attribute the base does not claim is kept, so this method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content goes first so that the inherited elements precede Framerate in the
            // output.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Framerate", writer.ToXml(this.framerateField));
            // The last two arguments give the schema namespace and type name of the nested value,
            // matching the type the read side constructs.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Resolution", this.resolutionField, "http://www.onvif.org/ver10/schema", "VideoResolution");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Imaging", this.imagingField, "http://www.onvif.org/ver10/schema", "ImagingSettings");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Framerate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.framerateField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Resolution":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Resolution element replaces the field with a newly built object rather
                    // than updating the existing one.
                    this.resolutionField = reader.ReadElementObject(() => new VideoResolution());
                    return true;
                case "Imaging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.imagingField = reader.ReadElementObject(() => new ImagingSettings());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceExtension());
                    return true;
            }
            // Unmatched children, including these names in another namespace, yield false; unlike
            // VideoSourceConfiguration, nothing here appends them to an element array.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Only the attribute array is trimmed, since no element array exists.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
