/*
 * Represents the empty PlayAudioClipResponse body, with no fields and no read or write overrides.
 */
namespace SharpOnvifClient.Media2
{
    using SharpOnvifCommon.Xml;
    using Xml = System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute("PlayAudioClipResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
    public class PlayAudioClipResponse : XmlContract
    {
        public PlayAudioClipResponse()
        {
        }
    }
}
