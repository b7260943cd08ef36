/*
 * Carries a certificate and its private key, both as BinaryData, identified by CertificateID.
 * Output is CertificateID, Certificate and PrivateKey in that order, plus any extra attributes
 * from AnyAttr. Reading stores those three children when they are in the ONVIF schema namespace
 * and collects every attribute into AnyAttr. ReadXmlElement returns false for any other child
 * element, and EndXmlRead trims the attribute array at the end.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CertificateWithPrivateKey in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CertificateWithPrivateKey", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CertificateWithPrivateKey : XmlContract
    {
        private string certificateIDField;
        /// <summary>
        /// Named Certificate here, unlike Certificate.Certificate1, because the enclosing type has
        /// a different name.
        /// </summary>
        private BinaryData certificateField;
        /// <summary>
        /// Any value assigned here is emitted by WriteXmlContent as the PrivateKey element.
        /// </summary>
        private BinaryData privateKeyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string CertificateID
        {
            get { return this.certificateIDField; }
            set { this.certificateIDField = value; }
        }

        [XmlElement(Order = 1)]
        public BinaryData Certificate
        {
            get { return this.certificateField; }
            set { this.certificateField = value; }
        }

        [XmlElement(Order = 2)]
        public BinaryData PrivateKey
        {
            get { return this.privateKeyField; }
            set { this.privateKeyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "CertificateWithPrivateKey";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This type has no named attributes of its own, so every attribute is appended and the
            // method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "CertificateID", this.certificateIDField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Certificate", this.certificateField, "http://www.onvif.org/ver10/schema", "BinaryData");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PrivateKey", this.privateKeyField, "http://www.onvif.org/ver10/schema", "BinaryData");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CertificateID":
                    // A namespace mismatch breaks to the final return false instead of storing the
                    // value.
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
                    this.certificateField = reader.ReadElementObject(() => new BinaryData());
                    return true;
                case "PrivateKey":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second PrivateKey element replaces the first; only the last one read is
                    // kept.
                    this.privateKeyField = reader.ReadElementObject(() => new BinaryData());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims only the attribute array, because the element members are single values.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
