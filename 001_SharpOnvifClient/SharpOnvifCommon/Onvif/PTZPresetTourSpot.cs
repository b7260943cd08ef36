/*
 * Maps one stop of a PTZ preset tour between objects and XML: a nested preset detail, a speed, a
 * stay time kept as raw text and an extension. Each known child is matched by local name and
 * namespace. Nested types are read into fresh instances built by factory lambdas. Any other
 * element makes ReadXmlElement return false, since this type keeps no unknown elements. Unknown
 * attributes are collected in AnyAttr and written back by WriteXmlAttributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZPresetTourSpot in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZPresetTourSpot", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPresetTourSpot : XmlContract
    {
        private PTZPresetTourPresetDetail presetDetailField;
        private PTZSpeed speedField;
        /// <summary>
        /// Kept as the element's text with no parsing or validation, so the received string is
        /// written back unchanged.
        /// </summary>
        private string stayTimeField;
        private PTZPresetTourSpotExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZPresetTourPresetDetail PresetDetail
        {
            get { return this.presetDetailField; }
            set { this.presetDetailField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZSpeed Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        [XmlElement(Order = 2)]
        public string StayTime
        {
            get { return this.stayTimeField; }
            set { this.stayTimeField = value; }
        }

        [XmlElement(Order = 3)]
        public PTZPresetTourSpotExtension Extension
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

        protected override string XmlTypeName => "PTZPresetTourSpot";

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
            // Elements are written as PresetDetail, Speed, StayTime, Extension, matching the Order
            // values on the properties.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PresetDetail", this.presetDetailField, "http://www.onvif.org/ver10/schema", "PTZPresetTourPresetDetail");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Speed", this.speedField, "http://www.onvif.org/ver10/schema", "PTZSpeed");
            // Written as a plain string element with no conversion, because the field already
            // holds the text form.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "StayTime", this.stayTimeField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZPresetTourSpotExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PresetDetail":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new PTZPresetTourPresetDetail is built for each PresetDetail element, so a
                    // second one replaces the first rather than merging with it.
                    this.presetDetailField = reader.ReadElementObject(() => new PTZPresetTourPresetDetail());
                    return true;
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.speedField = reader.ReadElementObject(() => new PTZSpeed());
                    return true;
                case "StayTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stayTimeField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZPresetTourSpotExtension());
                    return true;
            }
            // Unrecognised and wrongly namespaced elements are not consumed here, because there is
            // no Any array to keep them in.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is trimmed, because this type has no element array.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
