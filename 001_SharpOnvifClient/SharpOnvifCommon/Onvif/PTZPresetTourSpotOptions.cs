/*
 * Maps the limits reported for tour spots: the allowed preset-detail options and a stay-time
 * range, both read into nested objects. Unlike the spot itself, this type keeps unknown child
 * elements in Any and writes them after the known ones. It also collects every attribute in
 * AnyAttr, so foreign content survives a read-write cycle. Both arrays are trimmed after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourSpotOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourSpotOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourSpotOptions : XmlContract
    {
        private PTZPresetTourPresetDetailOptions presetDetailField;
        /// <summary>
        /// Stored as a DurationRange object, whereas PTZPresetTourSpot stores StayTime as plain
        /// text.
        /// </summary>
        private DurationRange stayTimeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZPresetTourPresetDetailOptions PresetDetail
        {
            get { return this.presetDetailField; }
            set { this.presetDetailField = value; }
        }

        [XmlElement(Order = 1)]
        public DurationRange StayTime
        {
            get { return this.stayTimeField; }
            set { this.stayTimeField = value; }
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

        protected override string XmlTypeName => "PTZPresetTourSpotOptions";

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
            // PresetDetail is written as the options type, not the preset-detail type that
            // PTZPresetTourSpot uses.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PresetDetail", this.presetDetailField, "http://www.onvif.org/ver10/schema", "PTZPresetTourPresetDetailOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "StayTime", this.stayTimeField, "http://www.onvif.org/ver10/schema", "DurationRange");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PresetDetail":
                    // A wrong namespace skips the known field and falls through to the Any array
                    // below.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.presetDetailField = reader.ReadElementObject(() => new PTZPresetTourPresetDetailOptions());
                    return true;
                case "StayTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stayTimeField = reader.ReadElementObject(() => new DurationRange());
                    return true;
            }
            // Everything not matched above is kept, so this hook never reports an element as
            // unhandled.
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
