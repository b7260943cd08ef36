/*
 * Names one certificate by its CertificateID and keeps any further child elements as extensions.
 * WriteXmlContent writes CertificateID first and then the extension elements. ReadXmlElement
 * routes each child into one of those two places, and EndXmlRead finishes the Any array after the
 * last child.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class TrustAnchor : SharpOnvifCommon.Xml.XmlContract
    {

        private string certificateIDField;

        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="NCName")]
        public string CertificateID
        {
            get
            {
                return this.certificateIDField;
            }
            set
            {
                this.certificateIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        protected override global::System.String XmlTypeName => global::System.String.Intern(@"TrustAnchor");

        protected override global::System.String XmlTypeNamespace => global::System.String.Intern(@"http://www.onvif.org/ver10/advancedsecurity/wsdl");

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CertificateID", this.certificateIDField);
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// CertificateID is taken only when both local name and namespace match. Every other child,
        /// including a CertificateID in another namespace, is appended to Any, so this method
        /// always returns true. A second matching CertificateID replaces the first.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            if (reader.LocalName == @"CertificateID" && reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                this.certificateIDField = reader.ReadElementText();
                return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
