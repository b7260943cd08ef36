using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot("GetPlayingAudioClips", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetPlayingAudioClipsRequest
    : XmlContract
{
}
