/*
 * Maps a WideDynamicMode and a float level to and from two child elements, Mode and Level, in the
 * ONVIF schema namespace. WriteXmlContent always writes Mode first and Level second.
 * ReadXmlElement fills a field only when both the local name and the namespace match. In every
 * other case it returns false without reading the element. If Mode or Level appears twice, the
 * later value overwrites the earlier one.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WideDynamicRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("WideDynamicRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class WideDynamicRange : XmlContract
    {
        private WideDynamicMode modeField;
        /// <summary>
        /// Starts at 0, and modeField starts at OFF, the enum's first member, so a new instance
        /// writes Mode OFF and Level 0.
        /// </summary>
        private float levelField;

        [XmlElement(Order = 0)]
        public WideDynamicMode Mode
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

        protected override string XmlTypeName => "WideDynamicRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // Always written, even at 0. This type has no flag to leave Level out, unlike
            // WideDynamicRange20.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // A Mode element from any other namespace falls through to return false and
                    // keeps its content unread.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseWideDynamicMode(reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
