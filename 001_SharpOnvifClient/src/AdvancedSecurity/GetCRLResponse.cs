/*
 * Response body for GetCRL carrying a single CRL object. Writing passes the field to WriteElement
 * as a Crl element of type CRL. Reading replaces the field with a new CRL that ReadElementObject
 * builds from a matching Crl child.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetCRLResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetCRLResponse : XmlContract
    {

        private CRL crlField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CRL Crl
        {
            get
            {
                return this.crlField;
            }
            set
            {
                this.crlField = value;
            }
        }

        public GetCRLResponse()
        {
        }

        public GetCRLResponse(CRL crl)
        {
            this.crlField = crl;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // There is no null check here, unlike the array responses, so a null crlField is
            // handed to WriteElement as it is.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Crl", crlField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CRL");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Crl" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                // This holds a single value, so neither Append nor Trim is used.
                crlField = reader.ReadElementObject(() => new CRL());
                return true;
            }
            return false;
        }
    }
}
