/*
 * Empty response body for RemoveServerCertificateAssignment. Only its XmlRoot name and namespace
 * matter.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("RemoveServerCertificateAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class RemoveServerCertificateAssignmentResponse : XmlContract
    {
    }
}
