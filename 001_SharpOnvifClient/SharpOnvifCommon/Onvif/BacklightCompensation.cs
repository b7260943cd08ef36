/*
 * Serialises a backlight compensation setting as a Mode element followed by a Level element. The
 * enum is converted through EnumXml and the float through the writer's and reader's conversion
 * helpers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BacklightCompensation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("BacklightCompensation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class BacklightCompensation : XmlContract
    {
        private BacklightCompensationMode modeField;
        /// <summary>
        /// Level has no Specified flag, so it is always written. A new instance that never had
        /// Level set writes 0, and Mode likewise defaults to OFF, the enum's first member.
        /// </summary>
        private float levelField;

        [XmlElement(Order = 0)]
        public BacklightCompensationMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public float Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        protected override string XmlTypeName => "BacklightCompensation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseBacklightCompensationMode(reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // If the input has no Level element, the field keeps its current value, so
                    // reading into a fresh object yields 0.
                    this.levelField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            // Elements with other names, or Mode and Level in a different namespace, are not
            // consumed and return false.
            return false;
        }
    }
}
