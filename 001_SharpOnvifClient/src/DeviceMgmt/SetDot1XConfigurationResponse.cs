/*
 * Represents the SetDot1XConfiguration response, which has no fields to write or read.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDot1XConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDot1XConfigurationResponse : XmlContract
    {
        public SetDot1XConfigurationResponse()
        {
        }
    }
}
