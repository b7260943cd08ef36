/*
 * Empty response body for RemoveIPAddressFilter. It declares only its root element name and
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt;

[XmlRoot("RemoveIPAddressFilterResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
public class RemoveIPAddressFilterResponse : XmlContract
{
    public RemoveIPAddressFilterResponse()
    {
    }
}
