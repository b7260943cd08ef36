/*
 * Describes one recorded track: its general information, optional video, audio and metadata
 * attribute blocks, and an extension block, each a nested contract object. Writing emits the five
 * child elements in their declared order and puts any extra attributes on the element itself.
 * Reading dispatches on local name and namespace, builds each child through ReadElementObject, and
 * collects unknown attributes, which EndXmlRead then passes to Trim. Unknown child elements are
 * not kept by this type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TrackAttributes in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("TrackAttributes", Namespace = "http://www.onvif.org/ver10/schema")]
    public class TrackAttributes : XmlContract
    {
        private TrackInformation trackInformationField;
        private VideoAttributes videoAttributesField;
        private AudioAttributes audioAttributesField;
        private MetadataAttributes metadataAttributesField;
        private TrackAttributesExtension extensionField;
        /// <summary>
        /// Collects attributes the schema does not name. Each attribute read is appended here, and
        /// on writing the array is handed to WriteAnyAttributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public TrackInformation TrackInformation
        {
            get { return this.trackInformationField; }
            set { this.trackInformationField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoAttributes VideoAttributes
        {
            get { return this.videoAttributesField; }
            set { this.videoAttributesField = value; }
        }

        [XmlElement(Order = 2)]
        public AudioAttributes AudioAttributes
        {
            get { return this.audioAttributesField; }
            set { this.audioAttributesField = value; }
        }

        [XmlElement(Order = 3)]
        public MetadataAttributes MetadataAttributes
        {
            get { return this.metadataAttributesField; }
            set { this.metadataAttributesField = value; }
        }

        [XmlElement(Order = 4)]
        public TrackAttributesExtension Extension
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

        protected override string XmlTypeName => "TrackAttributes";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute goes to AnyAttr, because this type declares no attributes of its own.
        /// Returning true marks each one as consumed.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// The order of these calls fixes the element order in the output and matches the Order
        /// values on the properties: TrackInformation, VideoAttributes, AudioAttributes,
        /// MetadataAttributes, Extension. The last argument pair names the schema type of each
        /// child, so Extension is tagged as TrackAttributesExtension while its element name stays
        /// Extension.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TrackInformation", this.trackInformationField, "http://www.onvif.org/ver10/schema", "TrackInformation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoAttributes", this.videoAttributesField, "http://www.onvif.org/ver10/schema", "VideoAttributes");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioAttributes", this.audioAttributesField, "http://www.onvif.org/ver10/schema", "AudioAttributes");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MetadataAttributes", this.metadataAttributesField, "http://www.onvif.org/ver10/schema", "MetadataAttributes");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "TrackAttributesExtension");
        }

        /// <summary>
        /// Matches on local name first and then requires the ONVIF schema namespace. For example,
        /// an element named VideoAttributes in another namespace breaks out of the switch and
        /// returns false, as does any name not listed, so neither is read here. A repeated known
        /// element replaces the object read earlier.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TrackInformation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda gives the reader a fresh object to fill, so each read
                    // builds a new TrackInformation rather than reusing the current field.
                    this.trackInformationField = reader.ReadElementObject(() => new TrackInformation());
                    return true;
                case "VideoAttributes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.videoAttributesField = reader.ReadElementObject(() => new VideoAttributes());
                    return true;
                case "AudioAttributes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioAttributesField = reader.ReadElementObject(() => new AudioAttributes());
                    return true;
                case "MetadataAttributes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.metadataAttributesField = reader.ReadElementObject(() => new MetadataAttributes());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new TrackAttributesExtension());
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only the attribute array is passed to Trim, since this type keeps no array of unknown
        /// elements.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
