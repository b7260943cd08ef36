/*
 * Maps an ONVIF DateTime value, made of a Time part and a Date part, to and from XML through the
 * XmlContract hooks. WriteXmlContent emits Time then Date, matching the Order values on the
 * properties. ReadXmlElement fills the two fields as matching child elements arrive, and hands
 * each nested object to ReadElementObject with a factory for the right type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DateTime in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DateTime", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifDateTime : XmlContract
    {
        private Time timeField;
        private Date dateField;

        [XmlElement(Order = 0)]
        public Time Time
        {
            get { return this.timeField; }
            set { this.timeField = value; }
        }

        [XmlElement(Order = 1)]
        public Date Date
        {
            get { return this.dateField; }
            set { this.dateField = value; }
        }

        protected override string XmlTypeName => "DateTime";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Time must be written before Date, as the Order attributes on the properties declare.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Time", this.timeField, "http://www.onvif.org/ver10/schema", "Time");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Date", this.dateField, "http://www.onvif.org/ver10/schema", "Date");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Reading does not enforce order: Time and Date are accepted in either sequence, and
            // if one appears twice the later copy overwrites the earlier one.
            switch (reader.LocalName)
            {
                case "Time":
                    // A Time element from another namespace breaks out of the switch and reaches
                    // return false, which reports that this type did not take the element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.timeField = reader.ReadElementObject(() => new Time());
                    return true;
                case "Date":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dateField = reader.ReadElementObject(() => new Date());
                    return true;
            }
            return false;
        }
    }
}
