using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemDateAndTime&gt;.</summary>
    [XmlRoot("GetSystemDateAndTime", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemDateAndTimeRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetSystemDateAndTimeRequest.</summary>
        public GetSystemDateAndTimeRequest()
        {
        }
    }
}
