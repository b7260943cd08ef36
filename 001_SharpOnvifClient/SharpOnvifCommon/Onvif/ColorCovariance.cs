/*
 * Represents a color covariance as six float attributes plus a colorspace. XX, YY and ZZ are
 * always written, while XY, XZ and YZ are optional. Each optional value is paired with a Specified
 * flag that decides whether its attribute is written. Reading an attribute sets its flag, so
 * presence carries over from a read to the next write. All values are unqualified attributes, and
 * the type has no child content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorCovariance in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorCovariance", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorCovariance : XmlContract
    {
        private float xXField;
        private float yYField;
        private float zZField;
        private float xYField;
        /// <summary>
        /// Controls whether XY is written. The XY setter does not touch this flag, so assigning XY
        /// alone leaves it unwritten until XYSpecified is also set true.
        /// </summary>
        private bool xYFieldSpecified;
        private float xZField;
        private bool xZFieldSpecified;
        private float yZField;
        private bool yZFieldSpecified;
        /// <summary>
        /// Colorspace has no flag and is written from this field every time, null included.
        /// </summary>
        private string colorspaceField;

        [XmlAttribute("XX")]
        public float XX
        {
            get { return this.xXField; }
            set { this.xXField = value; }
        }

        [XmlAttribute("YY")]
        public float YY
        {
            get { return this.yYField; }
            set { this.yYField = value; }
        }

        [XmlAttribute("ZZ")]
        public float ZZ
        {
            get { return this.zZField; }
            set { this.zZField = value; }
        }

        [XmlAttribute("XY")]
        public float XY
        {
            get { return this.xYField; }
            set { this.xYField = value; }
        }

        [XmlIgnore]
        public bool XYSpecified
        {
            get { return this.xYFieldSpecified; }
            set { this.xYFieldSpecified = value; }
        }

        [XmlAttribute("XZ")]
        public float XZ
        {
            get { return this.xZField; }
            set { this.xZField = value; }
        }

        [XmlIgnore]
        public bool XZSpecified
        {
            get { return this.xZFieldSpecified; }
            set { this.xZFieldSpecified = value; }
        }

        [XmlAttribute("YZ")]
        public float YZ
        {
            get { return this.yZField; }
            set { this.yZField = value; }
        }

        [XmlIgnore]
        public bool YZSpecified
        {
            get { return this.yZFieldSpecified; }
            set { this.yZFieldSpecified = value; }
        }

        [XmlAttribute("Colorspace")]
        public string Colorspace
        {
            get { return this.colorspaceField; }
            set { this.colorspaceField = value; }
        }

        protected override string XmlTypeName => "ColorCovariance";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Example: XX=0.5, YY=0.5, ZZ=0.5 and XY=0.1, with only XYSpecified true, writes XX,
            // YY, ZZ, XY and Colorspace and omits XZ and YZ.
            writer.WriteAttributeString(null, "XX", writer.ToXml(this.xXField));
            writer.WriteAttributeString(null, "YY", writer.ToXml(this.yYField));
            writer.WriteAttributeString(null, "ZZ", writer.ToXml(this.zZField));
            // Each optional attribute is checked against its own flag, so any subset of the three
            // can appear.
            if (this.xYFieldSpecified)
            {
                writer.WriteAttributeString(null, "XY", writer.ToXml(this.xYField));
            }
            if (this.xZFieldSpecified)
            {
                writer.WriteAttributeString(null, "XZ", writer.ToXml(this.xZField));
            }
            if (this.yZFieldSpecified)
            {
                writer.WriteAttributeString(null, "YZ", writer.ToXml(this.yZField));
            }
            writer.WriteAttributeString(null, "Colorspace", this.colorspaceField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Attributes in any namespace, and unknown names, are left unhandled by returning
            // false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "XX":
                        this.xXField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "YY":
                        this.yYField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "ZZ":
                        this.zZField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "XY":
                        // Setting the flag alongside the value is what makes a parsed XY reappear
                        // on the next write. When XY is absent, its flag stays false and the field
                        // keeps whatever it held before.
                        this.xYField = reader.ToSingle(reader.AttributeValue);
                        this.xYFieldSpecified = true;
                        return true;
                    case "XZ":
                        this.xZField = reader.ToSingle(reader.AttributeValue);
                        this.xZFieldSpecified = true;
                        return true;
                    case "YZ":
                        this.yZField = reader.ToSingle(reader.AttributeValue);
                        this.yZFieldSpecified = true;
                        return true;
                    case "Colorspace":
                        this.colorspaceField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }
    }
}
