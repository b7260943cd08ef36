/*
 * Represents the GetServiceCapabilities request, which declares no fields and overrides no XML
 * methods.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetServiceCapabilitiesRequest : XmlContract
{
    public GetServiceCapabilitiesRequest()
    {
    }
}
