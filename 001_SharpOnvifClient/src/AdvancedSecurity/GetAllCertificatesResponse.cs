/*
 * Holds the X.509 certificates returned by GetAllCertificates and maps them to and from XML. Each
 * entry becomes a Certificate element tagged with the X509Certificate type name. Reading turns
 * each matching Certificate child into a new X509Certificate and adds it through Append, and
 * EndXmlRead runs Trim over the collected array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertificatesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertificatesResponse : XmlContract
    {

        /// <summary>
        /// The element name Certificate and the type name X509Certificate differ, so both strings
        /// passed to WriteElement must be kept in step when editing.
        /// </summary>
        private X509Certificate[] certificateField;

        [System.Xml.Serialization.XmlElementAttribute("Certificate", Order=0)]
        public X509Certificate[] Certificate
        {
            get
            {
                return this.certificateField;
            }
            set
            {
                this.certificateField = value;
            }
        }

        public GetAllCertificatesResponse()
        {
        }

        public GetAllCertificatesResponse(X509Certificate[] certificate)
        {
            this.certificateField = certificate;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (certificateField is not null) {
                for (int i = 0; i < certificateField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Certificate", certificateField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "X509Certificate");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Name and namespace are both compared with ordinary case-sensitive string equality.
            if (reader.LocalName == "Certificate" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref certificateField, reader.ReadElementObject(() => new X509Certificate()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref certificateField);
        }
    }
}
