/*
 * Holds an orientation as three optional float attributes, roll, pitch and yaw, with no child
 * elements. Each angle travels with a Specified flag. The angle is written only when its flag is
 * true, and the flag is set whenever the attribute is read, so a missing angle and an angle of 0
 * can be told apart. All three angles convert through writer.ToXml and reader.ToSingle. Other
 * attributes are gathered in anyAttrField and trimmed once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// GeoOrientation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("GeoOrientation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class GeoOrientation : XmlContract
    {
        private float rollField;
        /// <summary>
        /// The roll setter leaves this flag alone. Assigning roll = 90 without setting
        /// rollSpecified writes no roll attribute.
        /// </summary>
        private bool rollFieldSpecified;
        private float pitchField;
        private bool pitchFieldSpecified;
        private float yawField;
        private bool yawFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlAttribute("roll")]
        public float roll
        {
            get { return this.rollField; }
            set { this.rollField = value; }
        }

        [XmlIgnore]
        public bool rollSpecified
        {
            get { return this.rollFieldSpecified; }
            set { this.rollFieldSpecified = value; }
        }

        [XmlAttribute("pitch")]
        public float pitch
        {
            get { return this.pitchField; }
            set { this.pitchField = value; }
        }

        [XmlIgnore]
        public bool pitchSpecified
        {
            get { return this.pitchFieldSpecified; }
            set { this.pitchFieldSpecified = value; }
        }

        [XmlAttribute("yaw")]
        public float yaw
        {
            get { return this.yawField; }
            set { this.yawField = value; }
        }

        [XmlIgnore]
        public bool yawSpecified
        {
            get { return this.yawFieldSpecified; }
            set { this.yawFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "GeoOrientation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each angle is checked on its own. With only pitchSpecified true, just the pitch
            // attribute and any extra attributes are written.
            if (this.rollFieldSpecified)
            {
                writer.WriteAttributeString(null, "roll", writer.ToXml(this.rollField));
            }
            if (this.pitchFieldSpecified)
            {
                writer.WriteAttributeString(null, "pitch", writer.ToXml(this.pitchField));
            }
            if (this.yawFieldSpecified)
            {
                writer.WriteAttributeString(null, "yaw", writer.ToXml(this.yawField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A roll, pitch or yaw attribute in a namespace skips the switch and is stored as an
            // extra attribute, not as the angle.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "roll":
                        // Parsing and setting the flag happen together, so a present attribute
                        // marks its angle as specified even when the value read is 0.
                        this.rollField = reader.ToSingle(reader.AttributeValue);
                        this.rollFieldSpecified = true;
                        return true;
                    case "pitch":
                        this.pitchField = reader.ToSingle(reader.AttributeValue);
                        this.pitchFieldSpecified = true;
                        return true;
                    case "yaw":
                        this.yawField = reader.ToSingle(reader.AttributeValue);
                        this.yawFieldSpecified = true;
                        return true;
                }
            }
            // Returns true for unmatched attributes as well, after handing them to Append.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims the one array that reading appends to.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
