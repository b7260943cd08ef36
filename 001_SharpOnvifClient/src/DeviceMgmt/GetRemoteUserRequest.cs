using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetRemoteUser&gt;.</summary>
    [XmlRoot("GetRemoteUser", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRemoteUserRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetRemoteUserRequest.</summary>
        public GetRemoteUserRequest()
        {
        }
    }
}
