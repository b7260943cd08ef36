/*
 * Carries a geographic position as three optional XML attributes, lon, lat and elevation, with no
 * child elements. Each value has a paired Specified flag. WriteXmlAttributes writes an attribute
 * only when its flag is true, and ReadXmlAttribute sets the flag whenever it parses that
 * attribute, so a missing value and a value of 0 stay distinct. Unrecognised or namespaced
 * attributes go to anyAttrField, which is trimmed after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// GeoLocation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("GeoLocation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class GeoLocation : XmlContract
    {
        private double lonField;
        /// <summary>
        /// The lon setter does not touch this flag. A caller who assigns lon = 12.5 but leaves
        /// lonSpecified false gets no lon attribute on write.
        /// </summary>
        private bool lonFieldSpecified;
        private double latField;
        private bool latFieldSpecified;
        private float elevationField;
        private bool elevationFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAttribute("lon")]
        public double lon
        {
            get { return this.lonField; }
            set { this.lonField = value; }
        }

        [XmlIgnore]
        public bool lonSpecified
        {
            get { return this.lonFieldSpecified; }
            set { this.lonFieldSpecified = value; }
        }

        [XmlAttribute("lat")]
        public double lat
        {
            get { return this.latField; }
            set { this.latField = value; }
        }

        [XmlIgnore]
        public bool latSpecified
        {
            get { return this.latFieldSpecified; }
            set { this.latFieldSpecified = value; }
        }

        [XmlAttribute("elevation")]
        public float elevation
        {
            get { return this.elevationField; }
            set { this.elevationField = value; }
        }

        [XmlIgnore]
        public bool elevationSpecified
        {
            get { return this.elevationFieldSpecified; }
            set { this.elevationFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "GeoLocation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.lonFieldSpecified)
            {
                // lon and lat are formatted with XmlConvert, which uses invariant culture, so 12.5
                // is written as "12.5" on every machine.
                writer.WriteAttributeString(null, "lon", XmlConvert.ToString(this.lonField));
            }
            if (this.latFieldSpecified)
            {
                writer.WriteAttributeString(null, "lat", XmlConvert.ToString(this.latField));
            }
            if (this.elevationFieldSpecified)
            {
                // elevation is a float and is converted by writer.ToXml instead of XmlConvert.
                writer.WriteAttributeString(null, "elevation", writer.ToXml(this.elevationField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes can be lon, lat or elevation. A namespaced attribute
            // with the same local name is kept as an extra attribute and leaves its flag false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "lon":
                        this.lonField = XmlConvert.ToDouble(reader.AttributeValue);
                        this.lonFieldSpecified = true;
                        return true;
                    case "lat":
                        this.latField = XmlConvert.ToDouble(reader.AttributeValue);
                        this.latFieldSpecified = true;
                        return true;
                    case "elevation":
                        this.elevationField = reader.ToSingle(reader.AttributeValue);
                        this.elevationFieldSpecified = true;
                        return true;
                }
            }
            // Unknown and namespaced attributes end up here, and true is returned for them too.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // anyAttrField is the only array filled through Append, so it is the only one trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
