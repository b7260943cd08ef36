using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemSupportInformation&gt;.</summary>
    [XmlRoot("GetSystemSupportInformation", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemSupportInformationRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetSystemSupportInformationRequest.</summary>
        public GetSystemSupportInformationRequest()
        {
        }
    }
}
