using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteAuthorizationServerConfigurationResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteAuthorizationServerConfigurationResponse : XmlContract
    {
    }
}
