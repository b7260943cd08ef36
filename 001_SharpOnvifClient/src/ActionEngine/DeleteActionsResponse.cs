/*
 * Stands for the empty DeleteActionsResponse root, with no fields or serialization overrides.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("DeleteActionsResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class DeleteActionsResponse : SharpOnvifCommon.Xml.XmlContract
    {

        public DeleteActionsResponse() { }
    }
}
