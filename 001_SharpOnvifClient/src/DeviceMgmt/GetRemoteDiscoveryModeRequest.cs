using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>
    /// Get_Remote_Discovery_Mode
    /// </summary>
    [XmlRoot("GetRemoteDiscoveryMode", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRemoteDiscoveryModeRequest : XmlContract
    {
    }
}
