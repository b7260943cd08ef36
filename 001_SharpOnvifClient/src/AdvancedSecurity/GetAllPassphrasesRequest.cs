/*
 * Empty GetAllPassphrases request body in the ONVIF advanced security namespace; it declares no
 * members.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllPassphrases", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllPassphrasesRequest : XmlContract
    {
    }
}
