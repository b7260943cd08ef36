/*
 * Declares no fields or overrides; only the GetEventProperties root name and namespace identify
 * it.
 */
namespace SharpOnvifClient.Events
{
    [System.Xml.Serialization.XmlRootAttribute("GetEventProperties", Namespace="http://www.onvif.org/ver10/events/wsdl")]
    public class GetEventPropertiesRequest : SharpOnvifCommon.Xml.XmlContract
    {
    }
}
