using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation deletes an existing mask.
/// </summary>
[XmlRoot("DeleteMaskResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteMaskResponse : XmlContract
{	

	/// <summary>
	/// The reply has no content.
	/// </summary>
	public DeleteMaskResponse()
	{
	}
}
