/*
 * Represents the SetCertificatesStatus response, which carries no content of its own.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetCertificatesStatusResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetCertificatesStatusResponse : XmlContract
    {
        public SetCertificatesStatusResponse()
        {
        }
    }
}
