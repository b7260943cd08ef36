/*
 * Stands for the GetSupportedActions request, which has no content beyond its root element.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetSupportedActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetSupportedActionsRequest : SharpOnvifCommon.Xml.XmlContract
    {

        public GetSupportedActionsRequest() { }
    }
}
