using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetStorageConfigurations&gt;.</summary>
    [XmlRoot("GetStorageConfigurations", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetStorageConfigurationsRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetStorageConfigurationsRequest.</summary>
        public GetStorageConfigurationsRequest()
        {
        }
    }
}
