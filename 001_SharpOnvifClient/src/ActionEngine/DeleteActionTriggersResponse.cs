/*
 * Stands for the empty DeleteActionTriggersResponse root and declares no fields or overrides of
 * its own.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("DeleteActionTriggersResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class DeleteActionTriggersResponse : SharpOnvifCommon.Xml.XmlContract
    {

        public DeleteActionTriggersResponse() { }
    }
}
