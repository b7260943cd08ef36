/*
 * Empty GotoPresetResponse body with no fields, so nothing is written or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="GotoPresetResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class GotoPresetResponse : XmlContract
	{
	}
}
