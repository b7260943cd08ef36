/*
 * Serialises a one-dimensional space description: a URI element read and written as plain text,
 * and an X range held as a nested FloatRange object. Each element is matched by local name and by
 * the ONVIF schema namespace. There are no arrays, so no EndXmlRead work is needed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Space1DDescription in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Space1DDescription", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Space1DDescription : XmlContract
    {
        private string uRIField;
        private FloatRange xRangeField;

        [XmlElement(Order = 0)]
        public string URI
        {
            get { return this.uRIField; }
            set { this.uRIField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange XRange
        {
            get { return this.xRangeField; }
            set { this.xRangeField = value; }
        }

        protected override string XmlTypeName => "Space1DDescription";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// URI is written first and XRange second, following the Order values on the properties.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "URI", this.uRIField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "XRange", this.xRangeField, "http://www.onvif.org/ver10/schema", "FloatRange");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "URI":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.uRIField = reader.ReadElementText();
                    return true;
                case "XRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xRangeField = reader.ReadElementObject(() => new FloatRange());
                    return true;
            }
            // Anything other than these two elements, or either name in another namespace, returns
            // false and is not stored.
            return false;
        }
    }
}
