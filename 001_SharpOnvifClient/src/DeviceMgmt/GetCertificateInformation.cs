/*
 * Defines the request that asks for the information of one certificate by its ID, and the response
 * that carries a CertificateInformation object. The request maps its ID straight to element text,
 * with no conversion in either direction. The response builds its object through a factory given
 * to ReadElementObject. Both read methods claim an element only when its name and namespace both
 * match.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("GetCertificateInformation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificateInformationRequest : XmlContract
    {
        /// <summary>
        /// The token DataType is attribute metadata only; the hand-written write and read methods
        /// below do not consult it.
        /// </summary>
        [XmlElement(Order = 0, DataType = "token")]
        public string CertificateID { get; set; }

        public GetCertificateInformationRequest()
        {
        }

        public GetCertificateInformationRequest(string certificateID)
        {
            this.CertificateID = certificateID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/device/wsdl", "CertificateID", this.CertificateID);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateID" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                // The element text is stored as the ID directly, with no parsing step.
                this.CertificateID = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }

    [XmlRoot("GetCertificateInformationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetCertificateInformationResponse : XmlContract
    {
        [XmlElement(Order = 0)]
        public CertificateInformation CertificateInformation { get; set; }

        public GetCertificateInformationResponse()
        {
        }

        public GetCertificateInformationResponse(CertificateInformation certificateInformation)
        {
            this.CertificateInformation = certificateInformation;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // This is written under the device namespace with the CertificateInformation type from
            // the schema namespace, matching the device namespace checked when reading.
            writer.WriteElement("http://www.onvif.org/ver10/device/wsdl", "CertificateInformation", this.CertificateInformation, "http://www.onvif.org/ver10/schema", "CertificateInformation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "CertificateInformation" && reader.NamespaceUri == "http://www.onvif.org/ver10/device/wsdl")
            {
                this.CertificateInformation = reader.ReadElementObject<CertificateInformation>(() => new CertificateInformation());
                return true;
            }
            return false;
        }
    }
}
