/*
 * Holds the settable part of a track, its type and description, plus open-ended extra elements and
 * attributes. Writing emits TrackType, then Description, then the extra elements, matching the
 * Order values. Reading fills the two named fields and appends everything else to Any, and
 * EndXmlRead passes both extra arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TrackConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("TrackConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class TrackConfiguration : XmlContract
    {
        /// <summary>
        /// TrackType is a value type, so it is always written. An unset field is Video, the first
        /// TrackType member, and goes out as EnumXml's text for Video.
        /// </summary>
        private TrackType trackTypeField;
        private string descriptionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public TrackType TrackType
        {
            get { return this.trackTypeField; }
            set { this.trackTypeField = value; }
        }

        [XmlElement(Order = 1)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "TrackConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TrackType", EnumXml.ToXml(this.trackTypeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Description", this.descriptionField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// A break here does not reject the element. A TrackType or Description in a foreign
        /// namespace, or any other name, falls through to Append and ends up in Any, so this method
        /// always returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TrackType":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml.ParseTrackType turns the element text into the enum value. A
                    // repeated TrackType element overwrites the earlier one.
                    this.trackTypeField = EnumXml.ParseTrackType(reader.ReadElementText());
                    return true;
                case "Description":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.descriptionField = reader.ReadElementText();
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
