/*
 * Maps the ONVIF RelativeFocus type: a required Distance and an optional Speed, both child
 * elements carrying floats. Distance is written on every call. Speed is written only when
 * SpeedSpecified is set, and reading a Speed element sets that flag, so a speed that came in goes
 * back out. Elements with other names or namespaces make ReadXmlElement return false and are not
 * stored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelativeFocus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RelativeFocus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RelativeFocus : XmlContract
    {
        private float distanceField;
        private float speedField;
        /// <summary>
        /// Stays false unless set by hand or by reading a Speed element; it alone decides whether
        /// Speed is serialized.
        /// </summary>
        private bool speedFieldSpecified;

        [XmlElement(Order = 0)]
        public float Distance
        {
            get { return this.distanceField; }
            set { this.distanceField = value; }
        }

        [XmlElement(Order = 1)]
        public float Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        [XmlIgnore]
        public bool SpeedSpecified
        {
            get { return this.speedFieldSpecified; }
            set { this.speedFieldSpecified = value; }
        }

        protected override string XmlTypeName => "RelativeFocus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Written with no flag check, so a never-assigned Distance goes out as the default 0.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Distance", writer.ToXml(this.distanceField));
            if (this.speedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Speed", writer.ToXml(this.speedField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Distance":
                    // A Distance in another namespace breaks out of the switch to the final return
                    // false, leaving distanceField unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.distanceField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.speedField = reader.ToSingle(reader.ReadElementText());
                    this.speedFieldSpecified = true;
                    return true;
            }
            return false;
        }
    }
}
