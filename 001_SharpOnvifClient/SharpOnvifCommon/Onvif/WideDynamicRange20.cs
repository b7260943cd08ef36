/*
 * Maps a WideDynamicMode and an optional float level to and from the Mode and Level child elements
 * in the ONVIF schema namespace. Mode is always written. Level is written only while
 * levelFieldSpecified is true, and reading a Level element sets that flag, so a value that was
 * read is written out again. Elements with any other name or namespace make ReadXmlElement return
 * false without being read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WideDynamicRange20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("WideDynamicRange20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class WideDynamicRange20 : XmlContract
    {
        private WideDynamicMode modeField;
        private float levelField;
        /// <summary>
        /// Changes only through LevelSpecified or when a Level element is read. Assigning Level
        /// alone leaves it false, so callers must set both for the value to be sent.
        /// </summary>
        private bool levelFieldSpecified;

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

        [XmlIgnore]
        public bool LevelSpecified
        {
            get { return this.levelFieldSpecified; }
            set { this.levelFieldSpecified = value; }
        }

        protected override string XmlTypeName => "WideDynamicRange20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            // For example, Level = 0.5 with LevelSpecified still false writes only the Mode
            // element.
            if (this.levelFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
            }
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
                    this.modeField = EnumXml.ParseWideDynamicMode(reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ToSingle(reader.ReadElementText());
                    // Marks the level as present, so reading and then writing the same object
                    // keeps the Level element.
                    this.levelFieldSpecified = true;
                    return true;
            }
            return false;
        }
    }
}
