/*
 * Stands for the GetActions request, which has no body content beyond its root element.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetActionsRequest : SharpOnvifCommon.Xml.XmlContract
    {

        public GetActionsRequest() { }
    }
}
