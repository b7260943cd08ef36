/*
 * Represents the empty SetAuthFailureWarningConfiguration response body, which has no fields to
 * write or read.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetAuthFailureWarningConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetAuthFailureWarningConfigurationResponse : XmlContract
    {
        public SetAuthFailureWarningConfigurationResponse()
        {
        }
    }
}
