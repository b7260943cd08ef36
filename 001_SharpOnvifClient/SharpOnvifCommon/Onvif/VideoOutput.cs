/*
 * Maps the ONVIF VideoOutput schema type onto a DeviceEntity subclass that serializes either
 * through XmlSerializer attributes or the hand-written reader/writer overrides. Every override
 * defers to the base first. Attributes the base does not claim are all kept in AnyAttr. Child
 * elements are matched by local name and schema namespace, and anything unmatched is refused by
 * returning false. RefreshRate and AspectRatio are optional floats, each paired with a Specified
 * flag that reading sets and writing checks. Layout, Resolution and Extension have no such flag
 * and are always passed to WriteElement.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoOutput in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoOutput", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoOutput : DeviceEntity
    {
        private Layout layoutField;
        private VideoResolution resolutionField;
        private float refreshRateField;
        /// <summary>
        /// False means RefreshRate was absent, because the float alone cannot distinguish 0 from
        /// "not given"; aspectRatioFieldSpecified plays the same role for AspectRatio.
        /// </summary>
        private bool refreshRateFieldSpecified;
        private float aspectRatioField;
        private bool aspectRatioFieldSpecified;
        private VideoOutputExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Layout Layout
        {
            get { return this.layoutField; }
            set { this.layoutField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoResolution Resolution
        {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }

        [XmlElement(Order = 2)]
        public float RefreshRate
        {
            get { return this.refreshRateField; }
            set { this.refreshRateField = value; }
        }

        /// <summary>
        /// Under the XmlSerializer "Specified" convention this gates the element. A caller
        /// assigning RefreshRate must also set this to true, or the element is omitted on both
        /// paths.
        /// </summary>
        [XmlIgnore]
        public bool RefreshRateSpecified
        {
            get { return this.refreshRateFieldSpecified; }
            set { this.refreshRateFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public float AspectRatio
        {
            get { return this.aspectRatioField; }
            set { this.aspectRatioField = value; }
        }

        [XmlIgnore]
        public bool AspectRatioSpecified
        {
            get { return this.aspectRatioFieldSpecified; }
            set { this.aspectRatioFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public VideoOutputExtension Extension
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

        protected override string XmlTypeName => "VideoOutput";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute the base declines goes into AnyAttr. This type defines no named
        /// attributes of its own, so the method always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content comes first, as XML Schema requires for an extended type's sequence.
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Layout", this.layoutField, "http://www.onvif.org/ver10/schema", "Layout");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Resolution", this.resolutionField, "http://www.onvif.org/ver10/schema", "VideoResolution");
            // Example: a refreshRateField of 60 with the flag false writes no RefreshRate element;
            // with the flag true, 60 is written through writer.ToXml.
            if (this.refreshRateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RefreshRate", writer.ToXml(this.refreshRateField));
            }
            if (this.aspectRatioFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "AspectRatio", writer.ToXml(this.aspectRatioField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoOutputExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            // A known name in another namespace breaks out of the switch and ends at the false
            // return, the same as an unknown name. A repeated matched element overwrites the
            // earlier value.
            switch (reader.LocalName)
            {
                case "Layout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.layoutField = reader.ReadElementObject(() => new Layout());
                    return true;
                case "Resolution":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.resolutionField = reader.ReadElementObject(() => new VideoResolution());
                    return true;
                case "RefreshRate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.refreshRateField = reader.ToSingle(reader.ReadElementText());
                    // Setting the flag here lets a value read as 0 be written back instead of
                    // being dropped.
                    this.refreshRateFieldSpecified = true;
                    return true;
                case "AspectRatio":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.aspectRatioField = reader.ToSingle(reader.ReadElementText());
                    this.aspectRatioFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoOutputExtension());
                    return true;
            }
            // This type has no element catch-all, so an unmatched element is returned to the
            // caller rather than stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Only AnyAttr is passed to reader.Trim, after the base's end step, because this type
            // keeps no unknown elements.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
