/*
 * Empty reply type for a delete call, declaring no fields or XML overrides of its own.
 */
namespace SharpOnvifClient.AccessRules
{
    [System.Xml.Serialization.XmlRootAttribute("DeleteAccessProfileResponse", Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
	public class DeleteAccessProfileResponse : SharpOnvifCommon.Xml.XmlContract
	{
	}
}
