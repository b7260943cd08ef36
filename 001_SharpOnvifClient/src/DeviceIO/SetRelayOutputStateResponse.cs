/*
 * Marks the empty SetRelayOutputStateResponse root, which sits in the device namespace like its
 * request.
 */
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetRelayOutputStateResponse", Namespace="http://www.onvif.org/ver10/device/wsdl")]
public class SetRelayOutputStateResponse : XmlContract
{
}
