/*
 * Wraps the reply to a recording options query in one Options element whose RecordingOptions
 * content holds Job and Track parts. Both the element and its type name use the recording WSDL
 * namespace, matching the XmlTypeAttribute on RecordingOptions.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Recording;

/// <summary>
/// Auto-generated XML contract for 'GetRecordingOptionsResponse'.
/// </summary>
[XmlRootAttribute(@"GetRecordingOptionsResponse", Namespace = @"http://www.onvif.org/ver10/recording/wsdl")]
public class GetRecordingOptionsResponse : XmlContract
{
    private RecordingOptions optionsField;

    /// <summary>
    /// Gets or sets the 'Options' property.
    /// </summary>
    [XmlElement(Order = 0)]
    public RecordingOptions Options
    {
        get => this.optionsField;
        set => this.optionsField = value;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingOptionsResponse()
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public GetRecordingOptionsResponse(RecordingOptions options)
    {
        this.optionsField = options;
    }

    /// <inheritdoc/>
    protected override void WriteXmlContent(IXmlWriter writer)
    {
        writer.WriteElement(elementNamespace: @"http://www.onvif.org/ver10/recording/wsdl", elementName: @"Options", value: this.optionsField, typeNamespace: @"http://www.onvif.org/ver10/recording/wsdl", typeName: @"RecordingOptions");
    }

    /// <inheritdoc/>
    protected override bool ReadXmlElement(IXmlReader reader)
    {
        if (reader.LocalName == @"Options" && reader.NamespaceUri == @"http://www.onvif.org/ver10/recording/wsdl")
        {
            // Parsing of the nested content is handed to a fresh RecordingOptions created by the
            // factory lambda, which then reads its own Job, Track and extra elements.
            this.optionsField = reader.ReadElementObject(() => new RecordingOptions());
            return true;
        }

        return false;
    }
}
