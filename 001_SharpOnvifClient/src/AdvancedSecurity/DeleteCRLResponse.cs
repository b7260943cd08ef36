using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCRLResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCRLResponse : XmlContract
    {
    }
}
