using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("ExternalAuthorizationResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class ExternalAuthorizationResponse : XmlContract
    {
        /// <summary>
        /// Empty reply to ExternalAuthorization; it has no fields and no overrides of its own.
        /// </summary>
        public ExternalAuthorizationResponse() { }
    }
}
