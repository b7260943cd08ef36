/*
 * Empty response body for SetCnMapsToUser. Only its XmlRoot name and namespace identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCnMapsToUserResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCnMapsToUserResponse : XmlContract
    {
    }
}
