/*
 * Models a time of day as three integers, hour, minute and second, in the ONVIF schema namespace.
 * Each one is written as its own child element through the writer's ToXml and read back with the
 * reader's ToInt32. Values pass through as stored, with no clamping in this class, so an Hour of
 * 25 is written and read as 25.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Time in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Time", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Time : XmlContract
    {
        private int hourField;
        private int minuteField;
        private int secondField;

        [XmlElement(Order = 0)]
        public int Hour
        {
            get { return this.hourField; }
            set { this.hourField = value; }
        }

        [XmlElement(Order = 1)]
        public int Minute
        {
            get { return this.minuteField; }
            set { this.minuteField = value; }
        }

        [XmlElement(Order = 2)]
        public int Second
        {
            get { return this.secondField; }
            set { this.secondField = value; }
        }

        protected override string XmlTypeName => "Time";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // All three fields are always written because an int has no unset state, so a new Time
            // emits 0 for each.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Hour", writer.ToXml(this.hourField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Minute", writer.ToXml(this.minuteField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Second", writer.ToXml(this.secondField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Children are claimed by local name and namespace. Anything else returns false, and
            // since Time has no Any array such elements are not stored by this class.
            switch (reader.LocalName)
            {
                case "Hour":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is converted by the reader, so how a non-numeric value is treated
                    // is decided in ToInt32, not here.
                    this.hourField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Minute":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minuteField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Second":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.secondField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
