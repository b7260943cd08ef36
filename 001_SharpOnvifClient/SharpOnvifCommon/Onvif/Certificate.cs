/*
 * Pairs a certificate identifier with its binary content for the ONVIF Certificate element.
 * WriteXmlContent emits CertificateID as text and then the Certificate element holding BinaryData.
 * ReadXmlElement matches those two names in the ONVIF schema namespace and returns false for
 * anything else, because this type keeps no catch-all.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Certificate in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Certificate", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Certificate : XmlContract
    {
        private string certificateIDField;
        private BinaryData certificate1Field;

        [XmlElement(Order = 0)]
        public string CertificateID
        {
            get { return this.certificateIDField; }
            set { this.certificateIDField = value; }
        }

        /// <summary>
        /// The property is named Certificate1 because C# forbids a member from sharing its
        /// enclosing type's name, while the attribute keeps the element name Certificate.
        /// </summary>
        [XmlElement("Certificate", Order = 1)]
        public BinaryData Certificate1
        {
            get { return this.certificate1Field; }
            set { this.certificate1Field = value; }
        }

        protected override string XmlTypeName => "Certificate";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CertificateID", this.certificateIDField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Certificate", this.certificate1Field, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CertificateID":
                    // A matching local name in another namespace breaks out of the switch and so
                    // reaches return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.certificateIDField = reader.ReadElementText();
                    return true;
                case "Certificate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Certificate element replaces the value read before it.
                    this.certificate1Field = reader.ReadElementObject(() => new BinaryData());
                    return true;
            }
            return false;
        }
    }
}
