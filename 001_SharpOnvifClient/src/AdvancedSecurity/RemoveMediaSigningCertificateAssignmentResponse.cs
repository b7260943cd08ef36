/*
 * Empty response body for RemoveMediaSigningCertificateAssignment. Its XmlRoot name and namespace
 * are all it carries.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("RemoveMediaSigningCertificateAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class RemoveMediaSigningCertificateAssignmentResponse : XmlContract
    {
    }
}
