/*
 * Stands for the GetActionTriggers request, which takes no parameters, so only its root element is
 * defined.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("GetActionTriggers", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class GetActionTriggersRequest : SharpOnvifCommon.Xml.XmlContract
    {

        public GetActionTriggersRequest() { }
    }
}
