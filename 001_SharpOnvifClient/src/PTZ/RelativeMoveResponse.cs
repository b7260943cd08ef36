/*
 * Empty RelativeMoveResponse body with no fields to serialize or parse.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="RelativeMoveResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RelativeMoveResponse : XmlContract
	{
	}
}
