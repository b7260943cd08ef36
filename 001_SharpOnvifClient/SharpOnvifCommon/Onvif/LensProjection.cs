/*
 * Reads and writes one projection point of a lens: Angle and Radius elements, an optional
 * Transmittance whose presence is tracked by a flag, open-content elements, and arbitrary
 * attributes. Writing emits Angle, Radius, Transmittance when flagged, then the raw extra
 * elements, which matches the Order values. Reading parses the three known floats from element
 * text in the type's namespace and stores every other child in Any, so the element reader always
 * returns true. All attributes are kept in AnyAttr, and both arrays are passed to Trim when
 * reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LensProjection in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LensProjection", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LensProjection : XmlContract
    {
        /// <summary>
        /// Angle and Radius have no flag, so they are always written, as 0 if never set.
        /// </summary>
        private float angleField;
        private float radiusField;
        private float transmittanceField;
        /// <summary>
        /// Only this flag decides whether Transmittance is written; reading a Transmittance element
        /// sets it.
        /// </summary>
        private bool transmittanceFieldSpecified;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public float Angle
        {
            get { return this.angleField; }
            set { this.angleField = value; }
        }

        [XmlElement(Order = 1)]
        public float Radius
        {
            get { return this.radiusField; }
            set { this.radiusField = value; }
        }

        [XmlElement(Order = 2)]
        public float Transmittance
        {
            get { return this.transmittanceField; }
            set { this.transmittanceField = value; }
        }

        [XmlIgnore]
        public bool TransmittanceSpecified
        {
            get { return this.transmittanceFieldSpecified; }
            set { this.transmittanceFieldSpecified = value; }
        }

        [XmlAnyElement(Order = 3)]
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

        protected override string XmlTypeName => "LensProjection";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// No attributes are declared, so only the preserved ones are written.
        /// </summary>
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
            // Angle and Radius are written first and in this order to match the Order values.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Angle", writer.ToXml(this.angleField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Radius", writer.ToXml(this.radiusField));
            // Example: a projection read with only Angle 30 and Radius 0.2 keeps this flag false,
            // so writing it back omits Transmittance instead of emitting 0.
            if (this.transmittanceFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Transmittance", writer.ToXml(this.transmittanceField));
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Angle":
                    // A namespace mismatch breaks out of the switch to the catch-all below, so an
                    // Angle in another namespace is kept in Any and leaves angleField unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.angleField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Radius":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.radiusField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Transmittance":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The value is assigned before the flag, so if ToSingle throws, the flag stays
                    // as it was.
                    this.transmittanceField = reader.ToSingle(reader.ReadElementText());
                    this.transmittanceFieldSpecified = true;
                    return true;
            }
            // Unknown children are kept and written after the known elements, whatever their
            // original position.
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
