/*
 * Defines the empty request body for asking the replay service for its capabilities.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetServiceCapabilities", Namespace = ReplayNamespaces.Wsdl)]
public class GetServiceCapabilitiesRequest : XmlContract
{
    public GetServiceCapabilitiesRequest()
    {
    }
}
