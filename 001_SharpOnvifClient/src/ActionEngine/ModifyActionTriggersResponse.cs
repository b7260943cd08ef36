/*
 * Stands for the empty ModifyActionTriggersResponse root, with no fields or overrides.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("ModifyActionTriggersResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ModifyActionTriggersResponse : SharpOnvifCommon.Xml.XmlContract
    {

        public ModifyActionTriggersResponse() { }
    }
}
