/*
 * Request body for GetVideoSources, with no fields or overrides declared here.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO;

[System.Xml.Serialization.XmlRootAttribute("GetVideoSources", Namespace="http://www.onvif.org/ver10/deviceIO/wsdl")]
public class GetVideoSourcesRequest : XmlContract {
}
