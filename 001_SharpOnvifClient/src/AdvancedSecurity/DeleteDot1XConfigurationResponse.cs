using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteDot1XConfigurationResponse : XmlContract
    {
    }
}
