/*
 * Empty request body for GetAllCertificates in the ONVIF advanced security namespace; it carries
 * no data.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertificates", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertificatesRequest : XmlContract
    {
    }
}
