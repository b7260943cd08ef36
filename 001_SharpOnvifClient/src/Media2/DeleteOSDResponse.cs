/*
 * Empty DeleteOSDResponse body with no fields, so nothing is written or read.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("DeleteOSDResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteOSDResponse : XmlContract
{	

	public DeleteOSDResponse()
	{
	}
}
