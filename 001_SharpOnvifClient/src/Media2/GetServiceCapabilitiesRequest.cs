using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetServiceCapabilitiesRequest
    : XmlContract
{
}
