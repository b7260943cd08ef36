/*
 * Represents the SetGeoLocation response, which carries no content.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetGeoLocationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetGeoLocationResponse : XmlContract
    {
        public SetGeoLocationResponse()
        {
        }
    }
}
