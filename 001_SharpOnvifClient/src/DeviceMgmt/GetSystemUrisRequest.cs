using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetSystemUris&gt;.</summary>
    [XmlRoot("GetSystemUris", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetSystemUrisRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetSystemUrisRequest.</summary>
        public GetSystemUrisRequest()
        {
        }
    }
}
