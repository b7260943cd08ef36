/*
 * Represents the SetClientCertificateMode response, which has no fields to write or read.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetClientCertificateModeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetClientCertificateModeResponse : XmlContract
    {
        public SetClientCertificateModeResponse()
        {
        }
    }
}
