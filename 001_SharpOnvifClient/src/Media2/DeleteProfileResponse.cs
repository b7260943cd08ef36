using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation deletes a profile. The configurations that the profile references are 
/// not affected by this command.
/// </summary>
[XmlRoot("DeleteProfileResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteProfileResponse : XmlContract
{	

	/// <summary>
	/// The reply has no content; deletion success carries no data.
	/// </summary>
	public DeleteProfileResponse()
	{
	}
}
