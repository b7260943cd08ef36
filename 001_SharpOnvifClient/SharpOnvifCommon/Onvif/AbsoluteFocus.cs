/*
 * Data contract for the AbsoluteFocus schema type, with a required float Position and an optional
 * float Speed whose presence is tracked by a separate flag. Writing always emits Position but
 * emits Speed only when the flag is set. Reading sets the flag whenever a Speed element is read,
 * so a read followed by a write keeps Speed exactly when it was present.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AbsoluteFocus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AbsoluteFocus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AbsoluteFocus : XmlContract
    {
        private float positionField;
        private float speedField;
        /// <summary>
        /// False means Speed is left out on write, whatever value Speed holds.
        /// </summary>
        private bool speedFieldSpecified;

        [XmlElement(Order = 0)]
        public float Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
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

        protected override string XmlTypeName => "AbsoluteFocus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Position is a value type and is written even when left at 0.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Position", writer.ToXml(this.positionField));
            if (this.speedFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Speed", writer.ToXml(this.speedField));
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.positionField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.speedField = reader.ToSingle(reader.ReadElementText());
                    // Marks Speed as present so that writing the object back reproduces the
                    // element.
                    this.speedFieldSpecified = true;
                    return true;
            }
            // Children not matched above, including Position or Speed in another namespace, are
            // not stored, and this returns false.
            return false;
        }
    }
}
