/*
 * Defines the empty request body for fetching the replay configuration, rooted in the replay WSDL
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetReplayConfiguration", Namespace = ReplayNamespaces.Wsdl)]
public class GetReplayConfigurationRequest : XmlContract
{
    public GetReplayConfigurationRequest()
    {
    }
}
