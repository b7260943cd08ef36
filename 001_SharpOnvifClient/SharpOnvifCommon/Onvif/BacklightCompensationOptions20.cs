/*
 * Describes backlight compensation choices as a repeated Mode element and a Level element held as
 * a FloatRange object. Modes are parsed one element at a time through EnumXml and Append.
 * EndXmlRead passes the mode array to reader.Trim after the whole element is read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BacklightCompensationOptions20 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("BacklightCompensationOptions20", Namespace = "http://www.onvif.org/ver10/schema")]
    public class BacklightCompensationOptions20 : XmlContract
    {
        private BacklightCompensationMode[] modeField;
        private FloatRange levelField;

        [XmlElement("Mode", Order = 0)]
        public BacklightCompensationMode[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        protected override string XmlTypeName => "BacklightCompensationOptions20";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Mode elements. Otherwise each entry becomes its own Mode
            // element, so [OFF, ON] writes two Mode elements in that order.
            if (this.modeField != null)
            {
                foreach (BacklightCompensationMode item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(item));
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Level", this.levelField, "http://www.onvif.org/ver10/schema", "FloatRange");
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
                    // Each Mode occurrence goes through Append, whereas Level is assigned, so a
                    // second Level element would replace the first.
                    reader.Append(ref this.modeField, EnumXml.ParseBacklightCompensationMode(reader.ReadElementText()));
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the mode array is trimmed; Level is a single object.
            reader.Trim(ref this.modeField);
        }
    }
}
