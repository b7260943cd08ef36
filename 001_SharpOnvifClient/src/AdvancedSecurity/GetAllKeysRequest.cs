/*
 * Empty GetAllKeys request body in the ONVIF advanced security namespace, holding no data.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllKeys", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllKeysRequest : XmlContract
    {
    }
}
