/*
 * Holds the CRL list returned by a GetAllCRLs call and maps it to and from XML in the advanced
 * security namespace. Writing emits one Crl element per array entry. Reading adds each matching
 * Crl child to the array through Append, and EndXmlRead finishes with Trim on that array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCRLsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCRLsResponse : XmlContract
    {

        private CRL[] crlField;

        [System.Xml.Serialization.XmlElementAttribute("Crl", Order=0)]
        public CRL[] Crl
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

        public GetAllCRLsResponse()
        {
        }

        public GetAllCRLsResponse(CRL[] crl)
        {
            this.crlField = crl;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Crl elements, and so does an empty array, so the two give the
            // same XML.
            if (crlField is not null) {
                for (int i = 0; i < crlField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Crl", crlField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CRL");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match; any other element makes this
            // method return false.
            if (reader.LocalName == "Crl" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref crlField, reader.ReadElementObject(() => new CRL()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref crlField);
        }
    }
}
