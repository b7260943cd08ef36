/*
 * Pairs a certificate identifier with a boolean Status, both as child elements in the ONVIF schema
 * namespace. The type has no named attributes, so every attribute goes into AnyAttr.
 * ReadXmlElement returns false for unknown child elements, and EndXmlRead trims the attribute
 * array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CertificateStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CertificateStatus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CertificateStatus : XmlContract
    {
        private string certificateIDField;
        /// <summary>
        /// Has no Specified companion, so Status is always written, as false when it was never set.
        /// </summary>
        private bool statusField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string CertificateID
        {
            get { return this.certificateIDField; }
            set { this.certificateIDField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "CertificateStatus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Accepts every attribute, whatever its name or namespace, into anyAttrField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CertificateID", this.certificateIDField);
            // ToXml converts the bool to text; ToBoolean does the reverse when reading.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Status", writer.ToXml(this.statusField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CertificateID":
                    // A known name in another namespace breaks to return false rather than being
                    // stored.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.certificateIDField = reader.ReadElementText();
                    return true;
                case "Status":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The whole element text is read first and only then converted by ToBoolean.
                    this.statusField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passes the attribute array built by Append to Trim.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
