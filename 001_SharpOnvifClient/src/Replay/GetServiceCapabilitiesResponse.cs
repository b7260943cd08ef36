/*
 * Wraps the replay service's capabilities in one Capabilities element. It is written and read in
 * the replay WSDL namespace and is declined for any other element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Replay;

[XmlRoot("GetServiceCapabilitiesResponse", Namespace = ReplayNamespaces.Wsdl)]
public class GetServiceCapabilitiesResponse : XmlContract
{
    [XmlElement(Order = 0)]
    public Capabilities Capabilities { get; set; }

    public GetServiceCapabilitiesResponse()
    {
    }

    public GetServiceCapabilitiesResponse(Capabilities capabilities)
    {
        Capabilities = capabilities;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // Unlike the configuration contracts, the Capabilities type is named in the replay WSDL
        // namespace, not in the shared schema namespace.
        writer.WriteElement(ReplayNamespaces.Wsdl, "Capabilities", Capabilities, ReplayNamespaces.Wsdl, "Capabilities");
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName != "Capabilities" || reader.NamespaceUri != ReplayNamespaces.Wsdl)
        {
            return false;
        }

        Capabilities = reader.ReadElementObject(() => new Capabilities());
        return true;
    }
}
