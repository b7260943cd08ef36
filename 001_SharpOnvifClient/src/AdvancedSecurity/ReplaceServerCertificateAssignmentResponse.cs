/*
 * Empty response body for ReplaceServerCertificateAssignment. Its XmlRoot name and namespace are
 * its whole content.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("ReplaceServerCertificateAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class ReplaceServerCertificateAssignmentResponse : XmlContract
    {
    }
}
