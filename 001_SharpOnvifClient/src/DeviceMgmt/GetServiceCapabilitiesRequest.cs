using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetServiceCapabilities&gt;.</summary>
    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetServiceCapabilitiesRequest.</summary>
        public GetServiceCapabilitiesRequest()
        {
        }
    }
}
