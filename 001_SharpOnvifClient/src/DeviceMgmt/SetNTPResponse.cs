/*
 * Empty response to SetNTP: it defines only its root element name and namespace, with no fields.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNTPResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNTPResponse : XmlContract
    {
        public SetNTPResponse()
        {
        }
    }
}
