/*
 * Holds a reply with one Capabilities2 object, written as a Capabilities element and rebuilt on
 * read from a new instance supplied by the factory lambda.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

/// <remarks />
[XmlRoot(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetServiceCapabilitiesResponse
    : XmlContract
{
    private Capabilities2? capabilitiesField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public Capabilities2? Capabilities
    {
        get => capabilitiesField;
        set => capabilitiesField = value;
    }

    public GetServiceCapabilitiesResponse()
    {
    }

    public GetServiceCapabilitiesResponse(
        Capabilities2? capabilities)
    {
        capabilitiesField = capabilities;
    }

    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The element is named Capabilities, but the type name written is Capabilities2 via
        // nameof. Renaming the class would change the written type name.
        writer.WriteElement(
                "http://www.onvif.org/ver20/media/wsdl",
                "Capabilities",
                capabilitiesField,
                "http://www.onvif.org/ver20/media/wsdl",
                nameof(Capabilities2));
    }

    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == "Capabilities" &&
            reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
        {
            // A repeated Capabilities element replaces the earlier object.
            capabilitiesField = reader.ReadElementObject(
                static () => new Capabilities2());
            return true;
        }

        return false;
    }
}
