/*
 * Declares the empty deviceIO GetDigitalInputs request body; it has no fields, so XmlContract
 * handles all of it.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetDigitalInputs", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetDigitalInputsRequest : XmlContract
    {
    }
}
