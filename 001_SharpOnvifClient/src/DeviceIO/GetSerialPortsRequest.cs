/*
 * Declares the empty deviceIO GetSerialPorts request body; it has no fields, so XmlContract
 * handles all of it.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetSerialPorts", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetSerialPortsRequest : XmlContract
    {
    }
}
