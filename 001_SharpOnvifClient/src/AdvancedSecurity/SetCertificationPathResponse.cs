/*
 * Empty response body for SetCertificationPath. Only its XmlRoot identifies it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCertificationPathResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCertificationPathResponse : XmlContract
    {
    }
}
