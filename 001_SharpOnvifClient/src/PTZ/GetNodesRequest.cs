/*
 * Represents the parameterless GetNodes request, so it declares no fields and overrides no XML
 * methods.
 */
namespace SharpOnvifClient.PTZ;

using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

[XmlRoot("GetNodes", Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
public class GetNodesRequest : XmlContract
{
    public GetNodesRequest()
    {
    }
}
