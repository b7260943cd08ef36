/*
 * Holds a minimum and a maximum float, read from and written to Min and Max elements in the ONVIF
 * schema namespace. Both values are written on every call. Reading sets whichever of the two
 * elements appears, matched by local name and namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FloatRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FloatRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FloatRange : XmlContract
    {
        /// <summary>
        /// Stays 0 when no Min element is read. Nothing in this type compares it with Max.
        /// </summary>
        private float minField;
        private float maxField;

        [XmlElement(Order = 0)]
        public float Min
        {
            get { return this.minField; }
            set { this.minField = value; }
        }

        [XmlElement(Order = 1)]
        public float Max
        {
            get { return this.maxField; }
            set { this.maxField = value; }
        }

        protected override string XmlTypeName => "FloatRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Min is written before Max, matching the Order values on the properties.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Min", writer.ToXml(this.minField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Max", writer.ToXml(this.maxField));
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
                    // A second Min element overwrites the first, so the last one read wins.
                    this.minField = reader.ToSingle(reader.ReadElementText());
                    return true;
                case "Max":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.maxField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
