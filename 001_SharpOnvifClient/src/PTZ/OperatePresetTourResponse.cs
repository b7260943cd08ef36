/*
 * Empty OperatePresetTourResponse body; no child elements are written or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="OperatePresetTourResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class OperatePresetTourResponse : XmlContract
	{
	}
}
