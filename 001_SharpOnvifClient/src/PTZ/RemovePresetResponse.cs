/*
 * Empty RemovePresetResponse body; nothing is written or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="RemovePresetResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RemovePresetResponse : XmlContract
	{
	}
}
