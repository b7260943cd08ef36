/*
 * Stands for the parameterless GetServiceCapabilities request of the action engine service.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetServiceCapabilitiesRequest : SharpOnvifCommon.Xml.XmlContract
    {

        public GetServiceCapabilitiesRequest() { }
    }
}
