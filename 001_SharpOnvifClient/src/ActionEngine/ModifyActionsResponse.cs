/*
 * Stands for the empty ModifyActionsResponse root, with nothing to read or write.
 */
namespace SharpOnvifClient.ActionEngine
{
    [System.Xml.Serialization.XmlRootAttribute("ModifyActionsResponse", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public class ModifyActionsResponse : SharpOnvifCommon.Xml.XmlContract
    {

        public ModifyActionsResponse() { }
    }
}
