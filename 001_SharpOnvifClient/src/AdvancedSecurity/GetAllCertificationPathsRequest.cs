/*
 * Empty request body for GetAllCertificationPaths in the ONVIF advanced security namespace; it
 * declares no members.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertificationPaths", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertificationPathsRequest : XmlContract
    {
    }
}
