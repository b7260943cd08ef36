/*
 * Holds the same Mode and Level pair as BacklightCompensation, but Level is optional. A
 * LevelSpecified flag decides whether Level is written and is set when Level is read, while Mode
 * is always written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BacklightCompensation20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("BacklightCompensation20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class BacklightCompensation20 : XmlContract
    {
        private BacklightCompensationMode modeField;
        private float levelField;
        /// <summary>
        /// Tracks whether Level should appear in the XML. Setting Level alone does not change this
        /// flag, so a caller who assigns Level must also set LevelSpecified to true or the value is
        /// left out of the output.
        /// </summary>
        private bool levelFieldSpecified;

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

        /// <summary>
        /// XmlIgnore keeps this flag itself out of XmlSerializer output; it only steers whether
        /// Level is emitted.
        /// </summary>
        [XmlIgnore]
        public bool LevelSpecified
        {
            get { return this.levelFieldSpecified; }
            set { this.levelFieldSpecified = value; }
        }

        protected override string XmlTypeName => "BacklightCompensation20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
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
                    this.modeField = EnumXml.ParseBacklightCompensationMode(reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ToSingle(reader.ReadElementText());
                    // Reading a Level element marks it as specified, so a parsed object writes
                    // Level back out. If the input had no Level, the flag stays false and
                    // WriteXmlContent omits it.
                    this.levelFieldSpecified = true;
                    return true;
            }
            return false;
        }
    }
}
