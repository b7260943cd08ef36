using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for every media profile of the device.
    /// </summary>
    [XmlRoot("GetProfiles", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetProfilesRequest : XmlContract
    {
        public GetProfilesRequest()
        {
        }
    }
}
