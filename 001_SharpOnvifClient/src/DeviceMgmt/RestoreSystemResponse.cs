/*
 * Empty response body for RestoreSystem. It defines only its root element name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RestoreSystemResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RestoreSystemResponse : XmlContract
{
    public RestoreSystemResponse()
    {
    }
}
