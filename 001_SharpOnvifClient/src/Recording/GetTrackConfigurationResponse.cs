/*
 * Carries the reply to a track configuration query as one TrackConfiguration element. The element
 * name is in the recording WSDL namespace but the type is named in the schema namespace. On read,
 * a new TrackConfiguration object parses the nested content.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetTrackConfigurationResponse'.
/// </summary>
[XmlRootAttribute(@"GetTrackConfigurationResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetTrackConfigurationResponse : XmlContract
{
    private TrackConfiguration trackConfigurationField;

    /// <summary>
    /// Gets or sets the 'TrackConfiguration' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public TrackConfiguration TrackConfiguration
    {
        get => this.trackConfigurationField;
        set => this.trackConfigurationField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetTrackConfigurationResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetTrackConfigurationResponse(TrackConfiguration trackConfiguration)
    {
        this.trackConfigurationField = trackConfiguration;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        // The property name, element name and type name are all TrackConfiguration; only the
        // namespaces differ between the element and its type.
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"TrackConfiguration", value: this.trackConfigurationField, typeNamespace: @"http://www.onvif.org/ver10/schema", typeName: @"TrackConfiguration");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        // A TrackConfiguration element in the schema namespace does not match here; only the
        // recording WSDL namespace is accepted for the element itself.
        if (reader.LocalName == @"TrackConfiguration" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            this.trackConfigurationField = reader.ReadElementObject(() => new TrackConfiguration());
            return true;
        }

        return false;
    }
}
