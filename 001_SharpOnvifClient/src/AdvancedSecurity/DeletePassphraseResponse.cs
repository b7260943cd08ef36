using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeletePassphraseResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeletePassphraseResponse : XmlContract
    {
    }
}
