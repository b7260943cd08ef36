/*
 * Wraps a replay configuration to send to a device. It uses the same Configuration element layout
 * as the matching response: a WSDL-namespace element whose content is typed as ReplayConfiguration
 * from the schema namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("SetReplayConfiguration", Namespace = ReplayNamespaces.Wsdl)]
public class SetReplayConfigurationRequest : XmlContract
{
    [XmlElement(Order = 0)]
    public ReplayConfiguration Configuration { get; set; }

    public SetReplayConfigurationRequest()
    {
    }

    public SetReplayConfigurationRequest(ReplayConfiguration configuration)
    {
        Configuration = configuration;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element is named Configuration, not SetReplayConfiguration, because the root element
        // already carries the operation name.
        writer.WriteElement(ReplayNamespaces.Wsdl, "Configuration", Configuration, ReplayNamespaces.Schema, "ReplayConfiguration");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // Any element that does not match both the name and the namespace makes the method return
        // false and leaves Configuration unchanged.
        if (reader.LocalName != "Configuration" || reader.NamespaceUri != ReplayNamespaces.Wsdl)
        {
            return false;
        }

        Configuration = reader.ReadElementObject(() => new ReplayConfiguration());
        return true;
    }
}
