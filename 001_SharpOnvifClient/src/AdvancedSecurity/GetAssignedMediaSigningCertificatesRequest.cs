/*
 * Empty request body for GetAssignedMediaSigningCertificates in the ONVIF advanced security
 * namespace; it has no fields.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAssignedMediaSigningCertificates", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAssignedMediaSigningCertificatesRequest : XmlContract
    {
    }
}
