/*
 * Carries the replay configuration a device returns. It writes and reads that configuration as a
 * single Configuration element in the replay WSDL namespace, with its content typed from the
 * shared schema namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetReplayConfigurationResponse", Namespace = ReplayNamespaces.Wsdl)]
public class GetReplayConfigurationResponse : XmlContract
{
    [XmlElement(Order = 0)]
    public ReplayConfiguration Configuration { get; set; }

    public GetReplayConfigurationResponse()
    {
    }

    public GetReplayConfigurationResponse(ReplayConfiguration configuration)
    {
        Configuration = configuration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element itself sits in the WSDL namespace, but the last two arguments name
        // ReplayConfiguration in the schema namespace.
        writer.WriteElement(ReplayNamespaces.Wsdl, "Configuration", Configuration, ReplayNamespaces.Schema, "ReplayConfiguration");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Both the name and the namespace must match, so a Configuration element from another
        // namespace is declined.
        if (reader.LocalName != "Configuration" || reader.NamespaceUri != ReplayNamespaces.Wsdl)
        {
            return false;
        }

        Configuration = reader.ReadElementObject(() => new ReplayConfiguration());
        return true;
    }
}
