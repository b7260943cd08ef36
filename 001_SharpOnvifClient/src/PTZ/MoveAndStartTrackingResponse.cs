/*
 * Empty MoveAndStartTrackingResponse body, carrying no fields, in the ptz wsdl namespace.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="MoveAndStartTrackingResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class MoveAndStartTrackingResponse : XmlContract
	{
	}
}
