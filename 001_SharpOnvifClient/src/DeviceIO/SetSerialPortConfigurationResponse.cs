/*
 * Marks the empty SetSerialPortConfigurationResponse root in the deviceIO namespace; it adds no
 * members.
 */
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceIO;

[XmlRoot("SetSerialPortConfigurationResponse", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class SetSerialPortConfigurationResponse : XmlContract
{
}
