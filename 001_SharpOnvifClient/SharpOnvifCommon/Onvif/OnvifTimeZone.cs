/*
 * Maps an ONVIF TimeZone, which carries only the TZ string, to and from XML as a single child
 * element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TimeZone in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("TimeZone", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OnvifTimeZone : XmlContract
    {
        /// <summary>
        /// Stored as the raw element text; the time zone string is not parsed or validated here.
        /// </summary>
        private string tZField;

        [XmlElement(Order = 0)]
        public string TZ
        {
            get { return this.tZField; }
            set { this.tZField = value; }
        }

        protected override string XmlTypeName => "TimeZone";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TZ", this.tZField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TZ":
                    // A TZ element outside the ONVIF schema namespace is not taken, and the method
                    // returns false. A repeated TZ keeps the last value.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tZField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
