/*
 * Empty ModifyPresetTourResponse body with no fields to write or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="ModifyPresetTourResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class ModifyPresetTourResponse : XmlContract
	{
	}
}
