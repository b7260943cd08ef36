/*
 * Represents the SetIPAddressFilter response, which carries no content.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetIPAddressFilterResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetIPAddressFilterResponse : XmlContract
    {
        public SetIPAddressFilterResponse()
        {
        }
    }
}
