/*
 * Models a keystore certificate record: three identifying strings, the certificate bytes, and
 * open-ended extra elements and attributes, with hand-written XML reading and writing on top of
 * XmlContract. Writing emits the four known elements in the Order given on the properties,
 * converting the byte array through writer.ToXml, then any extra elements. Reading routes each
 * child element through ReadXmlElement, which keeps unknown elements in the Any array instead of
 * rejecting them. EndXmlRead then passes both growable arrays to Trim once the element has been
 * read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// X509Certificate in http://www.onvif.org/ver10/advancedsecurity/wsdl.
    /// </summary>
    [XmlType("X509Certificate", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class X509Certificate : XmlContract
    {
        private string certificateIDField;
        private string keyIDField;
        private string aliasField;
        /// <summary>
        /// Raw certificate bytes; in XML they are text produced by writer.ToXml and turned back
        /// into bytes by reader.ToByteArray.
        /// </summary>
        private byte[] certificateContentField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string CertificateID
        {
            get { return this.certificateIDField; }
            set { this.certificateIDField = value; }
        }

        [XmlElement(Order = 1)]
        public string KeyID
        {
            get { return this.keyIDField; }
            set { this.keyIDField = value; }
        }

        [XmlElement(Order = 2)]
        public string Alias
        {
            get { return this.aliasField; }
            set { this.aliasField = value; }
        }

        [XmlElement(Order = 3)]
        public byte[] CertificateContent
        {
            get { return this.certificateContentField; }
            set { this.certificateContentField = value; }
        }

        [XmlAnyElement(Order = 4)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "X509Certificate";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// There are no named attributes, so every attribute on the element is kept. Each call adds
        /// one entry to anyAttrField, and returning true always claims the attribute.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateID", this.certificateIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyID", this.keyIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", this.aliasField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateContent", writer.ToXml(this.certificateContentField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CertificateID":
                    // A known local name in a foreign namespace breaks out of the switch instead
                    // of returning, so it lands in anyField below. For example, a CertificateID
                    // element in some other namespace is stored as an extra element, and
                    // certificateIDField stays unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.certificateIDField = reader.ReadElementText();
                    return true;
                case "KeyID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.keyIDField = reader.ReadElementText();
                    return true;
                case "Alias":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.aliasField = reader.ReadElementText();
                    return true;
                case "CertificateContent":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    this.certificateContentField = reader.ToByteArray(reader.ReadElementText());
                    return true;
            }
            // Reached both for unknown names and for namespace mismatches. The method never
            // returns false, so no child element is left unclaimed.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after all children and attributes are read, giving the arrays built one entry
            // at a time by Append a final Trim pass.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
