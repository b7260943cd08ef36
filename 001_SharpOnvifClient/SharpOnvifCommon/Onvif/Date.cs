/*
 * Maps the ONVIF schema Date element as three integer children, Year, Month and Day, each
 * converted with the writer's ToXml on output and the reader's ToInt32 on input.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Date in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Date", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Date : XmlContract
    {
        private int yearField;
        private int monthField;
        private int dayField;

        [XmlElement(Order = 0)]
        public int Year
        {
            get { return this.yearField; }
            set { this.yearField = value; }
        }

        [XmlElement(Order = 1)]
        public int Month
        {
            get { return this.monthField; }
            set { this.monthField = value; }
        }

        [XmlElement(Order = 2)]
        public int Day
        {
            get { return this.dayField; }
            set { this.dayField = value; }
        }

        protected override string XmlTypeName => "Date";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// All three parts are written every time, in Year, Month, Day order. No calendar check is
        /// made, so Month 13 or Day 0 is written as given.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Year", writer.ToXml(this.yearField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Month", writer.ToXml(this.monthField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Day", writer.ToXml(this.dayField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each part is parsed on its own: <Month>2</Month> becomes monthField 2 through
            // ToInt32. An absent Day leaves dayField as it was, 0 on a new object, and a part in
            // another namespace falls through to return false.
            switch (reader.LocalName)
            {
                case "Year":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.yearField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Month":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.monthField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Day":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dayField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
