/*
 * Carries a minimum and a maximum duration as two text elements, Min then Max, in the ONVIF schema
 * namespace. Both values are stored and written as raw strings, with no parsing or comparison
 * between them. ReadXmlElement accepts only those two names in that namespace. The class has no
 * wildcard arrays, so it overrides no attribute hooks and no EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DurationRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DurationRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DurationRange : XmlContract
    {
        /// <summary>
        /// Kept exactly as the element's text. Turning it into a time value is left to the caller.
        /// </summary>
        private string minField;
        private string maxField;

        [XmlElement(Order = 0)]
        public string Min
        {
            get { return this.minField; }
            set { this.minField = value; }
        }

        [XmlElement(Order = 1)]
        public string Max
        {
            get { return this.maxField; }
            set { this.maxField = value; }
        }

        protected override string XmlTypeName => "DurationRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Min is always written before Max, matching Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Min", this.minField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Max", this.maxField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Min":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.minField = reader.ReadElementText();
                    return true;
                case "Max":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxField = reader.ReadElementText();
                    return true;
            }
            // Any other child, or a Min or Max from another namespace, returns false and leaves
            // both fields unchanged.
            return false;
        }
    }
}
