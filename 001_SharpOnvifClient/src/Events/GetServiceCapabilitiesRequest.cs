/*
 * Declares no fields or overrides; the GetServiceCapabilities root name and namespace alone make
 * up the request.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetServiceCapabilitiesRequest : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
