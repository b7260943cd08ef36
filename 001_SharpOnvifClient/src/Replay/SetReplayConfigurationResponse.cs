/*
 * Defines the empty response body that confirms a replay configuration change, with no fields.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("SetReplayConfigurationResponse", Namespace = ReplayNamespaces.Wsdl)]
public class SetReplayConfigurationResponse : XmlContract
{
    public SetReplayConfigurationResponse()
    {
    }
}
