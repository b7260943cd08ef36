/*
 * Empty response body for SetClientAuthenticationRequired. Only its XmlRoot name and namespace
 * identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetClientAuthenticationRequiredResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetClientAuthenticationRequiredResponse : XmlContract
    {
    }
}
