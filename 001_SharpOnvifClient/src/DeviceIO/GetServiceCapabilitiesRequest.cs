/*
 * Declares the empty deviceIO GetServiceCapabilities request body; it adds no fields and leaves
 * serialization to XmlContract.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
    }
}
