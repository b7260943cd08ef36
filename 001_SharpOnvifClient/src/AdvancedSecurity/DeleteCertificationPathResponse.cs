using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCertificationPathResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCertificationPathResponse : XmlContract
    {
    }
}
