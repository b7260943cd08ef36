using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    /// <summary>Represents the XML element &lt;GetScopes&gt;.</summary>
    [XmlRoot("GetScopes", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetScopesRequest : XmlContract
    {
        /// <summary>Initializes a new instance of GetScopesRequest.</summary>
        public GetScopesRequest()
        {
        }
    }
}
