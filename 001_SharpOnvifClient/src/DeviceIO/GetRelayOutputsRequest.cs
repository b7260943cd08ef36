/*
 * Declares the empty GetRelayOutputs request body; unlike its deviceIO siblings, its root element
 * uses the ver10 device namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetRelayOutputs", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class GetRelayOutputsRequest : XmlContract
    {
    }
}
