/*
 * Models an element with simple content: its text is Value and its Critical attribute is a flag.
 * Attributes are matched by name in the empty namespace, and anything else is reported as
 * unhandled. The text is taken in EndXmlRead rather than through ReadXmlElement, which this type
 * does not override.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CertificateUsage in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CertificateUsage", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CertificateUsage : XmlContract
    {
        private bool criticalField;
        private string valueField;

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        [XmlAttribute("Critical")]
        public bool Critical
        {
            get { return this.criticalField; }
            set { this.criticalField = value; }
        }

        protected override string XmlTypeName => "CertificateUsage";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Critical is always written, as false when it was never set, since this bool has no
            // absent state.
            writer.WriteAttributeString(null, "Critical", writer.ToXml(this.criticalField));
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Critical":
                        this.criticalField = reader.ToBoolean(reader.AttributeValue);
                        return true;
                }
            }
            // Other attributes, including a Critical attribute in some namespace, are not kept,
            // because this type has no AnyAttr.
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteString(this.valueField);
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Reads the element's text content into Value, so the text is handled here and not as
            // child elements.
            this.valueField = reader.ReadElementText();
        }
    }
}
